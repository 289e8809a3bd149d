/*
 * Presence-icon selection keys, all prefixed presence_; member names differ from keys, for example
 * presence_absent_active is PresentButNotActive and presence_holiday_present is PresentButOnLeave,
 * so match by the EnumMember string, not the name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Contact;

[JsonConverter(typeof(StringEnumConverter))]
public enum HrIconDisplayNorvazaResusersOdooEnum
{
    [EnumMember(Value = "presence_present")]
    Present = 1,
    [EnumMember(Value = "presence_absent_active")]
    PresentButNotActive = 2,
    [EnumMember(Value = "presence_absent")]
    Absent = 3,
    [EnumMember(Value = "presence_to_define")]
    ToDefine = 4,
    [EnumMember(Value = "presence_undetermined")]
    Undetermined = 5,
    [EnumMember(Value = "presence_holiday_absent")]
    OnLeave = 6,
    [EnumMember(Value = "presence_holiday_present")]
    PresentButOnLeave = 7,
}
