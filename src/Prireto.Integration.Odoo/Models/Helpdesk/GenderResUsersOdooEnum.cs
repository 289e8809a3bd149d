/*
 * User gender, written and read as "male", "female" or "other"; a default 0 maps to no member.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum GenderResUsersOdooEnum
{
    [EnumMember(Value = "male")]
    Male = 1,
    [EnumMember(Value = "female")]
    Female = 2,
    [EnumMember(Value = "other")]
    Other = 3,
}
