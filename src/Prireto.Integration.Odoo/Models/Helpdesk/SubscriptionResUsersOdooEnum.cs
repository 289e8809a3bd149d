/*
 * User subscription setting: in JSON text, None becomes "False", SeeSubscriptions becomes "157"
 * and Administrator becomes "158".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum SubscriptionResUsersOdooEnum
{
    [EnumMember(Value = "False")]
    None = 1,
    [EnumMember(Value = "157")]
    SeeSubscriptions = 2,
    [EnumMember(Value = "158")]
    Administrator = 3,
}
