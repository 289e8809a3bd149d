/*
 * Presence-state selection keys; to_define keeps its underscore on the wire while its member is
 * ToDefine, and no member is 0.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Contact;

[JsonConverter(typeof(StringEnumConverter))]
public enum HrPresenceStateNorvazaResusersOdooEnum
{
    [EnumMember(Value = "present")]
    Present = 1,
    [EnumMember(Value = "absent")]
    Absent = 2,
    [EnumMember(Value = "to_define")]
    ToDefine = 3,
}
