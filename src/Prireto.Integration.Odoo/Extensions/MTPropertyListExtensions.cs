/*
 * Helpers over lists of MTProperty values whose names are resolved through a separate list of
 * MTPropertyKey records. A lookup goes from the name to a key id, then from the key id and tag to
 * the property. The readers return null or a caller default when a key, property or value is
 * missing. UpdateFrom merges properties into a list in place, and FilterOutHardwiredProperties
 * also changes its list by moving three fixed names out of it.
 */
using System.Collections.Generic;
using System.Linq;

using Prireto.Integration.Odoo.Domain.Properties;

using Serilog;

namespace Prireto.Integration.Odoo.Extensions;

public static class MTPropertyListExtensions
{
    /// <summary>
    /// Finds the key by name ignoring case, then the first property with that key id, and parses
    /// only the first eight characters of its value as an ISO-style date. A missing key, a missing
    /// property or an empty value gives null.
    /// </summary>
    public static DateTime? GetNullableDateValue(this IList<MTProperty> thisList, IList<MTPropertyKey> propertyKeys, string propertyName)
    {
        var propertyKey = propertyKeys.FirstOrDefault(item => string.Compare(item.Name, propertyName, StringComparison.InvariantCultureIgnoreCase) == 0);
        if (propertyKey == null)
        {
            return null;
        }

        var item = thisList.FirstOrDefault(item => item.PropertyNameId == propertyKey.Id);
        if (item == null)
        {
            return null;
        }

        var testValue = item.Value;
        if (string.IsNullOrEmpty(testValue))
        {
            return null;
        }

        // Shorter values cannot supply the eight characters taken below, and slicing them would
        // throw.
        if (testValue.Length < 8)
        {
            return null;
        }

        try
        {
            var truncatedValue = testValue[..8];
            var dateTime = Prireto.Common.Core.Utils.TypeConverter.ISOStringToNullableDate(truncatedValue);
            return dateTime;
        }
        catch (Exception)
        {
            // A parse failure is logged with the property name and the raw value, and the method
            // then falls through to null instead of throwing.
            Log.Logger.Error("MTPropertyListExtensions.GetNullableDateValue -> [{propertyKey}] - [{value}]", propertyName, testValue);
        }

        return null;
    }

    /// <summary>
    /// Removes properties named LicensePlate, VehicleType or Concession, ignoring case, from the
    /// list and returns them. Example: [LicensePlate, Color, VehicleType] leaves [Color] and
    /// returns [VehicleType, LicensePlate], because the walk runs backwards.
    /// </summary>
    public static IList<MTProperty> FilterOutHardwiredProperties(this IList<MTProperty> thisList)
    {
        var hardwiredNames = new List<string>()
        {
            "LicensePlate",
            "VehicleType",
            "Concession"
        };

        var retval = new List<MTProperty>();
        // Walking from the end stops RemoveAt from shifting items that have not been visited yet.
        for (var idx = thisList.Count - 1; idx >= 0; idx--)
        {
            var item = thisList[idx];
            if (hardwiredNames.Contains(item.PropertyName, StringComparer.InvariantCultureIgnoreCase))
            {
                retval.Add(item);
                thisList.RemoveAt(idx);
            }
        }

        return retval;
    }

    /// <summary>
    /// Only the name, value and tag are set on the new property; the tag defaults to empty.
    /// </summary>
    public static void Add(this IList<MTProperty> thisList, string propertyName, string value, string tag = "")
    {
        thisList.Add(new()
        {
            PropertyName = propertyName,
            Value = value,
            Tag = tag
        });
    }

    /// <summary>
    /// A null list of additions is ignored; otherwise the items are appended in order.
    /// </summary>
    public static void Add(this IList<MTProperty> thisList, IList<MTProperty>? additions)
    {
        if (additions == null)
        {
            return;
        }
        foreach (var item in additions)
        {
            thisList.Add(item);
        }
    }

    /// <summary>
    /// Applies each source property in turn, so a later source item with the same key and tag
    /// overwrites an earlier one.
    /// </summary>
    public static void UpdateFrom(this IList<MTProperty> thisList, IList<MTProperty> sourceList, IList<MTPropertyKey> propertyKeys)
    {
        foreach (var item in sourceList)
        {
            thisList.UpdateFrom(item, propertyKeys);
        }
    }

    /// <summary>
    /// Update or Add Property to the current list
    /// </summary>
    public static void UpdateFrom(this IList<MTProperty> thisList, MTProperty sourceProperty, IList<MTPropertyKey> propertyKeys)
    {
        // Find the property name for this entry
        var propertyKey = propertyKeys.FirstOrDefault(item => item.Id == sourceProperty.PropertyNameId);
        // A source property whose key id is not in the keys is skipped: it is neither updated nor
        // added.
        if (propertyKey == null)
        {
            return;
        }

        var propertyName = propertyKey.Name;

        // A match needs the same key id and the same tag, ignoring case. The same key under a
        // different tag counts as a separate property.
        var foundProp = thisList.FirstOrDefault(item => string.Compare(item.Tag, sourceProperty.Tag, StringComparison.InvariantCultureIgnoreCase) == 0 &&
                                                        item.PropertyNameId == sourceProperty.PropertyNameId);

        // If found in the list, update it
        if (foundProp != null)
        {
            // On update the name comes from the source property, while a newly added property
            // takes its name from the key.
            foundProp.PropertyName = sourceProperty.PropertyName;
            foundProp.Value = sourceProperty.Value;
            foundProp.LastUpdate = sourceProperty.LastUpdate;
            return;
        }

        // Otherwise add a new one
        var newProp = new MTProperty()
        {
            PropertyName = propertyName,
            PropertyNameId = sourceProperty.PropertyNameId,
            Tag = sourceProperty.Tag,
            Value = sourceProperty.Value,
            LastUpdate = sourceProperty.LastUpdate
        };

        thisList.Add(newProp);
    }

    /// <summary>
    /// Resolves the name to a key id ignoring case, takes the properties with that id and tag, and
    /// returns the value of the one with the latest LastUpdate. The default is returned when the
    /// key or any match is missing, or when the latest value is empty, even if an older match holds
    /// a value.
    /// </summary>
    public static string GetString(this IList<MTProperty> thisList, IList<MTPropertyKey> propertyKeys, string propertyName, string tag, string defaultValue)
    {
        // Find the key for the name in the keys
        var propertyKey = propertyKeys.FirstOrDefault(item => string.Compare(item.Name, propertyName, StringComparison.InvariantCultureIgnoreCase) == 0);
        if (propertyKey == null)
        {
            return defaultValue;
        }
        var propertyKeyId = propertyKey.Id;

        var query = thisList.Where(item => item.PropertyNameId == propertyKeyId && string.Compare(item.Tag, tag, StringComparison.InvariantCultureIgnoreCase) == 0);
        // If more than one, take most recent
        var list = query.OrderByDescending(item => item.LastUpdate).ToList();
        if (list.Count == 0)
        {
            return defaultValue;
        }
        var firstValue = list[0].Value;
        if (!string.IsNullOrEmpty(firstValue))
        {
            return firstValue;
        }

        return defaultValue;
    }
}
