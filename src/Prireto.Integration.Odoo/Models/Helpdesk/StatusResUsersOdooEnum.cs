/*
 * User status: NeverConnected is sent as "new" and Confirmed as "active", so the names and the
 * JSON text differ.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum StatusResUsersOdooEnum
{
    [EnumMember(Value = "new")]
    NeverConnected = 1,
    [EnumMember(Value = "active")]
    Confirmed = 2,
}
