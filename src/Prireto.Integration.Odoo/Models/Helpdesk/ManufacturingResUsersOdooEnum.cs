/*
 * User manufacturing setting in JSON text: None serializes as "False", User as "50" and
 * Administrator as "51".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum ManufacturingResUsersOdooEnum
{
    [EnumMember(Value = "False")]
    None = 1,
    [EnumMember(Value = "50")]
    User = 2,
    [EnumMember(Value = "51")]
    Administrator = 3,
}
