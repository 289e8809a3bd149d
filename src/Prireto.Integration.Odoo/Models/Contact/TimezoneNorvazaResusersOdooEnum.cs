/*
 * A time-zone selection with only UTC mapped; other zone names have no member.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Contact;

[JsonConverter(typeof(StringEnumConverter))]
public enum TimezoneNorvazaResusersOdooEnum
{
    [EnumMember(Value = "UTC")]
    UTC = 1,
}
