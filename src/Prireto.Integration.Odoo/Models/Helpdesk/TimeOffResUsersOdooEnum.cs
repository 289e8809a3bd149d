/*
 * User time off setting: None is sent as "False", TimeOffOfficer as "70" and Administrator as
 * "71".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum TimeOffResUsersOdooEnum
{
    [EnumMember(Value = "False")]
    None = 1,
    [EnumMember(Value = "70")]
    TimeOffOfficer = 2,
    [EnumMember(Value = "71")]
    Administrator = 3,
}
