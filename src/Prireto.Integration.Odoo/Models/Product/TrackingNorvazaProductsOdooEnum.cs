/*
 * StringEnumConverter maps each member to its Odoo string and back, e.g. ByLots and "lot"; no
 * member has the value 0.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Product;

[JsonConverter(typeof(StringEnumConverter))]
public enum TrackingNorvazaProductsOdooEnum
{
    [EnumMember(Value = "serial")]
    ByUniqueSerialNumber = 1,
    [EnumMember(Value = "lot")]
    ByLots = 2,
    [EnumMember(Value = "none")]
    NoTracking = 3,
}
