/*
 * User field service setting, sent as "False" for None and as numeric strings for User and
 * Administrator.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum FieldServiceResUsersOdooEnum
{
    [EnumMember(Value = "False")]
    None = 1,
    [EnumMember(Value = "147")]
    User = 2,
    [EnumMember(Value = "148")]
    Administrator = 3,
}
