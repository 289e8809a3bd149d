/*
 * Contact-state keys for ResPartnerOdooModel.XContactState, which is not nullable: an unset value
 * there is 0 and matches none of these members.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Contact;

[JsonConverter(typeof(StringEnumConverter))]
public enum ContactStatusResPartnerOdooEnum
{
    [EnumMember(Value = "active")]
    Active = 1,
    [EnumMember(Value = "maintenance")]
    Maintenance = 2,
    [EnumMember(Value = "stop")]
    OutOfService = 3,
    [EnumMember(Value = "tobecommission")]
    ToBeCommission = 4,
    [EnumMember(Value = "commissioned")]
    Commissioned = 5,
}
