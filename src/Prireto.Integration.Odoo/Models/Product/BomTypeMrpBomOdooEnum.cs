/*
 * Serialized as the EnumMember strings, "phantom" for Kit and "subcontract" for Subcontracting; 0,
 * the default, matches no member.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Product;

[JsonConverter(typeof(StringEnumConverter))]
public enum BomTypeMrpBomOdooEnum
{
    [EnumMember(Value = "normal")]
    ManufactureThisProduct = 1,
    [EnumMember(Value = "phantom")]
    Kit = 2,
    [EnumMember(Value = "subcontract")]
    Subcontracting = 3,
}
