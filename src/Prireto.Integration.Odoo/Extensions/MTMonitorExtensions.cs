/*
 * Copies monitor settings from a property list into an MTMonitor in place. Three values are read
 * under the "Spec" category and two under "Config". Each GetString call gets the field's current
 * value as its last argument, and the string it returns is written back to that same field.
 */
using Prireto.Integration.Odoo.Domain.Product;
using Prireto.Integration.Odoo.Domain.Properties;
using Prireto.Integration.Odoo.Domain.Vehicle;

namespace Prireto.Integration.Odoo.Extensions;

public static class MTMonitorExtensions
{
    public static void UpdateFromPropertyInfo(this MTMonitor thisItem, IList<MTProperty> properties, IList<MTPropertyKey> propertyKeys)
    {
        thisItem.ScreenSize = properties.GetString(propertyKeys, "ScreenSize", "Spec", thisItem.ScreenSize);
        thisItem.HeigthPx = properties.GetString(propertyKeys, "HeigthPx", "Spec", thisItem.HeigthPx);
        thisItem.WidthPx = properties.GetString(propertyKeys, "WidthPx", "Spec", thisItem.WidthPx);
        thisItem.IPAddress = properties.GetString(propertyKeys, "IPAddress", "Config", thisItem.IPAddress);
        thisItem.Port = properties.GetString(propertyKeys, "Port", "Config", thisItem.Port);

    }
}
