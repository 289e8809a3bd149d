/*
 * User purchase setting: in JSON, None is the text "False", User is "129" and Administrator is
 * "130".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum PurchaseResUsersOdooEnum
{
    [EnumMember(Value = "False")]
    None = 1,
    [EnumMember(Value = "129")]
    User = 2,
    [EnumMember(Value = "130")]
    Administrator = 3,
}
