/*
 * User attendance status, written as the snake_case strings "checked_out" and "checked_in" rather
 * than 1 and 2.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum AttendanceStatusResUsersOdooEnum
{
    [EnumMember(Value = "checked_out")]
    CheckedOut = 1,
    [EnumMember(Value = "checked_in")]
    CheckedIn = 2,
}
