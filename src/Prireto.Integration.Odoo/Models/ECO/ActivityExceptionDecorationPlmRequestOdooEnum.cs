/*
 * StringEnumConverter serializes these as the EnumMember strings, Alert as "warning" and Error as
 * "danger"; 0 matches no member.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.ECO;

[JsonConverter(typeof(StringEnumConverter))]
public enum ActivityExceptionDecorationPlmRequestOdooEnum
{
    [EnumMember(Value = "warning")]
    Alert = 1,
    [EnumMember(Value = "danger")]
    Error = 2,
}
