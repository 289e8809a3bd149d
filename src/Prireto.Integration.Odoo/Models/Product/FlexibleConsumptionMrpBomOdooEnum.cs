/*
 * The JSON strings "flexible", "warning" and "strict" map to Allowed, AllowedWithWarning and
 * Blocked, numbered 1 to 3; 0 matches none.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Product;

[JsonConverter(typeof(StringEnumConverter))]
public enum FlexibleConsumptionMrpBomOdooEnum
{
    [EnumMember(Value = "flexible")]
    Allowed = 1,
    [EnumMember(Value = "warning")]
    AllowedWithWarning = 2,
    [EnumMember(Value = "strict")]
    Blocked = 3,
}
