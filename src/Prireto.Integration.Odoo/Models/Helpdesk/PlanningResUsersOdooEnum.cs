/*
 * User planning setting: in JSON, None becomes the text "False", User becomes "159" and
 * Administrator becomes "160".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum PlanningResUsersOdooEnum
{
    [EnumMember(Value = "False")]
    None = 1,
    [EnumMember(Value = "159")]
    User = 2,
    [EnumMember(Value = "160")]
    Administrator = 3,
}
