/*
 * The JSON strings "consu", "service" and "product" map to Consumable, Service and
 * StorableProduct, numbered 1 to 3; 0 is no member.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Product;

[JsonConverter(typeof(StringEnumConverter))]
public enum ProductTypeNorvazaProductsOdooEnum
{
    [EnumMember(Value = "consu")]
    Consumable = 1,
    [EnumMember(Value = "service")]
    Service = 2,
    [EnumMember(Value = "product")]
    StorableProduct = 3,
}
