/*
 * User PLM setting in JSON: None serializes as "False", User as "136" and Administrator as "137",
 * rather than 1 to 3.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum PLMResUsersOdooEnum
{
    [EnumMember(Value = "False")]
    None = 1,
    [EnumMember(Value = "136")]
    User = 2,
    [EnumMember(Value = "137")]
    Administrator = 3,
}
