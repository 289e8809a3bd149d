/*
 * Invoice warning level on a user, serialized as "no-message", "warning" or "block", with
 * BlockingMessage mapped to "block".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum InvoiceResUsersOdooEnum
{
    [EnumMember(Value = "no-message")]
    NoMessage = 1,
    [EnumMember(Value = "warning")]
    Warning = 2,
    [EnumMember(Value = "block")]
    BlockingMessage = 3,
}
