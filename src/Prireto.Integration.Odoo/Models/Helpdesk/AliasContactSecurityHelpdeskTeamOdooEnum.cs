/*
 * Who may send to a helpdesk team's alias, serialized by EnumMember text, with "partners" mapped
 * to AuthenticatedPartners and "employees" to AuthenticatedEmployees.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum AliasContactSecurityHelpdeskTeamOdooEnum
{
    [EnumMember(Value = "everyone")]
    Everyone = 1,
    [EnumMember(Value = "partners")]
    AuthenticatedPartners = 2,
    [EnumMember(Value = "followers")]
    FollowersOnly = 3,
    [EnumMember(Value = "employees")]
    AuthenticatedEmployees = 4,
}
