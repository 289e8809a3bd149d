/*
 * Through StringEnumConverter, JSON "manual_periodic" maps to Manual and "real_time" maps to
 * Automated; 0 matches no member.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Product;

[JsonConverter(typeof(StringEnumConverter))]
public enum InventoryValuationNorvazaProductTemplateOdooEnum
{
    [EnumMember(Value = "manual_periodic")]
    Manual = 1,
    [EnumMember(Value = "real_time")]
    Automated = 2,
}
