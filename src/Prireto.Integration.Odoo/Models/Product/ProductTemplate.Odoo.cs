/*
 * Two enums that turn product kinds into lowercase JSON strings. Newtonsoft's StringEnumConverter
 * writes each member as its EnumMember value, so Consumable goes out as "consu" rather than as the
 * number 1.
 */
namespace Prireto.Integration.Odoo.Models.Product;

[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum TypeProductTemplateOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "consu")]
    Consumable = 1,
    [System.Runtime.Serialization.EnumMember(Value = "service")]
    Service = 2,
    [System.Runtime.Serialization.EnumMember(Value = "product")]
    StorableProduct = 3
}

/// <summary>
/// Members, numbers and strings match the enum above, and nothing links the two. Editing one member
/// list means editing the other by hand.
/// </summary>
[Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
public enum TypeNorvazaProductTemplateOdooEnum
{
    [System.Runtime.Serialization.EnumMember(Value = "consu")]
    Consumable = 1,
    [System.Runtime.Serialization.EnumMember(Value = "service")]
    Service = 2,
    [System.Runtime.Serialization.EnumMember(Value = "product")]
    StorableProduct = 3
}
