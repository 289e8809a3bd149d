/*
 * User approvals setting: None travels as the text "False", and the other members as numeric
 * strings that are not their enum values.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum ApprovalsResUsersOdooEnum
{
    [EnumMember(Value = "False")]
    None = 1,
    [EnumMember(Value = "161")]
    Approver = 2,
    [EnumMember(Value = "162")]
    Administrator = 3,
}
