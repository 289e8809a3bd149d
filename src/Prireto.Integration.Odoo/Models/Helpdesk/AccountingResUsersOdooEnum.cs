/*
 * Maps a user's accounting setting to JSON text: StringEnumConverter writes each member's
 * EnumMember value, so None becomes "False" and Auditor becomes "139", never 1 or 2.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum AccountingResUsersOdooEnum
{
    [EnumMember(Value = "False")]
    None = 1,
    [EnumMember(Value = "139")]
    Auditor = 2,
    [EnumMember(Value = "22")]
    Billing = 3,
    [EnumMember(Value = "25")]
    Accountant = 4,
    [EnumMember(Value = "26")]
    Advisor = 5,
    [EnumMember(Value = "163")]
    ConsolidationUser = 6,
}
