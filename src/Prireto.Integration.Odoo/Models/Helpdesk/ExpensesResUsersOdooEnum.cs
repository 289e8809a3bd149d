/*
 * User expenses setting; None becomes "False", and the approver and administrator members become
 * numeric strings such as "132" for TeamApprover.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum ExpensesResUsersOdooEnum
{
    [EnumMember(Value = "False")]
    None = 1,
    [EnumMember(Value = "132")]
    TeamApprover = 2,
    [EnumMember(Value = "133")]
    AllApprover = 3,
    [EnumMember(Value = "134")]
    Administrator = 4,
}
