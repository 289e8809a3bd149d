/*
 * Asset-type selection with digit-string keys: StringEnumConverter writes BUS as the JSON string
 * "2", not the number, and reads it back the same way.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Contact;

[JsonConverter(typeof(StringEnumConverter))]
public enum AssetTypeNorvazaResPartnerOdooEnum
{
    [EnumMember(Value = "1")]
    Contact = 1,
    [EnumMember(Value = "2")]
    BUS = 2,
    [EnumMember(Value = "3")]
    Train = 3,
    [EnumMember(Value = "4")]
    BusStop = 4,
}
