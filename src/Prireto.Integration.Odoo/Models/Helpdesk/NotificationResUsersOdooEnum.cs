/*
 * How a user receives notifications: HandleByEmails is sent as "email" and HandleInOdoo as
 * "inbox".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum NotificationResUsersOdooEnum
{
    [EnumMember(Value = "email")]
    HandleByEmails = 1,
    [EnumMember(Value = "inbox")]
    HandleInOdoo = 2,
}
