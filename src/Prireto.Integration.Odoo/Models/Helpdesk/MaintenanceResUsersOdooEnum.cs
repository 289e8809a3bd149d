/*
 * User maintenance setting with two members: None is sent as the text "False" and EquipmentManager
 * as "135".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum MaintenanceResUsersOdooEnum
{
    [EnumMember(Value = "False")]
    None = 1,
    [EnumMember(Value = "135")]
    EquipmentManager = 2,
}
