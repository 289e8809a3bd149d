/*
 * Category of a helpdesk stage, serialized as "new", "assigned", "resolved", "closed" or "cancel";
 * members run from 1 to 5, so a default 0 matches none.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum StageCategoryHelpdeskStageOdooEnum
{
    [EnumMember(Value = "new")]
    New = 1,
    [EnumMember(Value = "assigned")]
    Assigned = 2,
    [EnumMember(Value = "resolved")]
    Resolved = 3,
    [EnumMember(Value = "closed")]
    Closed = 4,
    [EnumMember(Value = "cancel")]
    Cancel = 5,
}
