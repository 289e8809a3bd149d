/*
 * User project setting: None serializes as "False", User as "59" and Administrator as "60", never
 * as 1 to 3.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum ProjectResUsersOdooEnum
{
    [EnumMember(Value = "False")]
    None = 1,
    [EnumMember(Value = "59")]
    User = 2,
    [EnumMember(Value = "60")]
    Administrator = 3,
}
