/*
 * Odoo address-type selection keys as enum members; StringEnumConverter puts the EnumMember string
 * on the wire, such as invoice for InvoiceAddress, not the member name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Contact;

[JsonConverter(typeof(StringEnumConverter))]
public enum AddressTypeNorvazaResusersOdooEnum
{
    [EnumMember(Value = "contact")]
    Contact = 1,
    [EnumMember(Value = "invoice")]
    InvoiceAddress = 2,
    [EnumMember(Value = "delivery")]
    DeliveryAddress = 3,
    [EnumMember(Value = "other")]
    OtherAddress = 4,
    [EnumMember(Value = "private")]
    PrivateAddress = 5,
}
