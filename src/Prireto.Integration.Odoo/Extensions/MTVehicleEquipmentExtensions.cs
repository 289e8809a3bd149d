/*
 * Classifies vehicle equipment as a monitor by its product category text, and copies the product
 * number, name and category from a ProductInfo onto the equipment.
 */
using Prireto.Common.Core.Extensions;

using Prireto.Integration.Odoo.AppCode;
using Prireto.Integration.Odoo.Domain.Vehicle;

namespace Prireto.Integration.Odoo.Extensions;
public static class MTVehicleEquipmentExtensions
{
    public static bool IsMonitor(this MTVehicleEquipment? thisItem)
    {
        // A null item or category becomes empty and so yields false. The match is a
        // case-insensitive substring test.
        if ((thisItem?.ProductCategory).OrEmpty().Contains("On-Board Displays", StringComparison.InvariantCultureIgnoreCase))
        {
            return true;
        }
        return false;
    }

    public static void Update(this MTVehicleEquipment thisItem, ProductInfo productInfo)
    {
        thisItem.ProductNo = productInfo.ProductNo;
        thisItem.ProductName = productInfo.ProductName;
        thisItem.ProductCategId = productInfo.ProductCategId;
        thisItem.ProductCategory = productInfo.ProductCategory;
    }
}
