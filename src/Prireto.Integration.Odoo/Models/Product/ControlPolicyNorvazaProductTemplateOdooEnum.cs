/*
 * The JSON string "purchase" reads as OnOrderedQuantities and "receive" reads as
 * OnReceivedQuantities; 0 is no member.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Product;

[JsonConverter(typeof(StringEnumConverter))]
public enum ControlPolicyNorvazaProductTemplateOdooEnum
{
    [EnumMember(Value = "purchase")]
    OnOrderedQuantities = 1,
    [EnumMember(Value = "receive")]
    OnReceivedQuantities = 2,
}
