/*
 * Degree of trust in a debtor, exchanged as "good", "normal" or "bad"; GoodDebtor through
 * BadDebtor keep the values 1 to 3.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum DegreeOfTrustYouHaveInThisDebtorResUsersOdooEnum
{
    [EnumMember(Value = "good")]
    GoodDebtor = 1,
    [EnumMember(Value = "normal")]
    NormalDebtor = 2,
    [EnumMember(Value = "bad")]
    BadDebtor = 3,
}
