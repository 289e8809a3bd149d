/*
 * User timesheets setting: None serializes as "False", and the others as "91" to "93", from
 * SeeAllTimesheets up to Administrator.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum TimesheetsResUsersOdooEnum
{
    [EnumMember(Value = "False")]
    None = 1,
    [EnumMember(Value = "91")]
    SeeAllTimesheets = 2,
    [EnumMember(Value = "92")]
    TeamApprover = 3,
    [EnumMember(Value = "93")]
    Administrator = 4,
}
