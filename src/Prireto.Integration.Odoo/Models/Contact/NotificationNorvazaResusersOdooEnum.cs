/*
 * Notification-handling keys: email is HandleByEmails and inbox HandleInOdoo, written on the wire
 * as these strings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Contact;

[JsonConverter(typeof(StringEnumConverter))]
public enum NotificationNorvazaResusersOdooEnum
{
    [EnumMember(Value = "email")]
    HandleByEmails = 1,
    [EnumMember(Value = "inbox")]
    HandleInOdoo = 2,
}
