/*
 * A user's marital status, exchanged as lowercase keys; LegalCohabitant maps to "cohabitant", and
 * the others map to their own names in lowercase.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum MaritalStatusResUsersOdooEnum
{
    [EnumMember(Value = "single")]
    Single = 1,
    [EnumMember(Value = "married")]
    Married = 2,
    [EnumMember(Value = "cohabitant")]
    LegalCohabitant = 3,
    [EnumMember(Value = "widower")]
    Widower = 4,
    [EnumMember(Value = "divorced")]
    Divorced = 5,
}
