/*
 * In JSON, "all_available" maps to WhenAllComponentsAreAvailable and "asap" maps to
 * WhenComponentsForFirstOperationAreAvailable; 0 matches no member.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Product;

[JsonConverter(typeof(StringEnumConverter))]
public enum ManufacturingReadinessNorvazaMrpBomOdooEnum
{
    [EnumMember(Value = "all_available")]
    WhenAllComponentsAreAvailable = 1,
    [EnumMember(Value = "asap")]
    WhenComponentsForFirstOperationAreAvailable = 2,
}
