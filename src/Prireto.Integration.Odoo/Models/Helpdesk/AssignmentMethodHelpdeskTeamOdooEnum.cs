/*
 * Helpdesk team assignment method, serialized as "manual", "randomly" or "balanced" instead of the
 * numbers 1 to 3.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum AssignmentMethodHelpdeskTeamOdooEnum
{
    [EnumMember(Value = "manual")]
    Manual = 1,
    [EnumMember(Value = "randomly")]
    Random = 2,
    [EnumMember(Value = "balanced")]
    Balanced = 3,
}
