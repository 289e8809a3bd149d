/*
 * User quality setting: None serializes as "False", User as "56" and Administrator as "57", never
 * as the enum numbers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum QualityResUsersOdooEnum
{
    [EnumMember(Value = "False")]
    None = 1,
    [EnumMember(Value = "56")]
    User = 2,
    [EnumMember(Value = "57")]
    Administrator = 3,
}
