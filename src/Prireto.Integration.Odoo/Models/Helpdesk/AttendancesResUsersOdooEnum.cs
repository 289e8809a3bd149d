/*
 * User attendance rights; None serializes as the text "False" and each other member as its numeric
 * string, for example Officer as "167".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum AttendancesResUsersOdooEnum
{
    [EnumMember(Value = "False")]
    None = 1,
    [EnumMember(Value = "166")]
    ManualAttendance = 2,
    [EnumMember(Value = "167")]
    Officer = 3,
    [EnumMember(Value = "168")]
    Administrator = 4,
}
