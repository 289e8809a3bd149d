/*
 * Through StringEnumConverter, "order" maps to OrderedQuantities and "delivery" maps to
 * DeliveredQuantities; 0 matches no member.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Product;

[JsonConverter(typeof(StringEnumConverter))]
public enum InvoicingPolicyProductProductOdooEnum
{
    [EnumMember(Value = "order")]
    OrderedQuantities = 1,
    [EnumMember(Value = "delivery")]
    DeliveredQuantities = 2,
}
