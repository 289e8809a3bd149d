/*
 * User employees setting: None serializes as "False", others as numeric strings, for example
 * KioskAttendance as "165" and Officer as "66".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum EmployeesResUsersOdooEnum
{
    [EnumMember(Value = "False")]
    None = 1,
    [EnumMember(Value = "165")]
    KioskAttendance = 2,
    [EnumMember(Value = "66")]
    Officer = 3,
    [EnumMember(Value = "67")]
    Administrator = 4,
}
