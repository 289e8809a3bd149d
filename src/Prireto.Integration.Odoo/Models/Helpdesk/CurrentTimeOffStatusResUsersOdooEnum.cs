/*
 * Status of a user's current time off, sent as status keys; "validate1" (WaitingSecondApproval)
 * and "validate" (Approved) differ by one character, so both strings must stay exact.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum CurrentTimeOffStatusResUsersOdooEnum
{
    [EnumMember(Value = "draft")]
    New = 1,
    [EnumMember(Value = "confirm")]
    WaitingApproval = 2,
    [EnumMember(Value = "refuse")]
    Refused = 3,
    [EnumMember(Value = "validate1")]
    WaitingSecondApproval = 4,
    [EnumMember(Value = "validate")]
    Approved = 5,
    [EnumMember(Value = "cancel")]
    Cancelled = 6,
}
