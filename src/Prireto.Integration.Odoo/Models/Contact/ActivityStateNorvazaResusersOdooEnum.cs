/*
 * Odoo activity-state selection keys as enum members; StringEnumConverter puts the EnumMember
 * strings on the wire, and no member is 0.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Contact;

[JsonConverter(typeof(StringEnumConverter))]
public enum ActivityStateNorvazaResusersOdooEnum
{
    [EnumMember(Value = "overdue")]
    Overdue = 1,
    [EnumMember(Value = "today")]
    Today = 2,
    [EnumMember(Value = "planned")]
    Planned = 3,
}
