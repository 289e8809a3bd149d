/*
 * A third copy of the product kind mapping: Consumable, Service and StorableProduct are written as
 * "consu", "service" and "product" instead of 1, 2 and 3.
 */
namespace Prireto.Integration.Odoo.Models.Product;

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum TypeNorvazaProductsOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "consu")]
    Consumable = 1,
    [System.Runtime.Serialization.EnumMember(Value = "service")]
    Service = 2,
    [System.Runtime.Serialization.EnumMember(Value = "product")]
    StorableProduct = 3
}
