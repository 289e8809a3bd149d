/*
 * Follow-up status on a user record, serialized as snake_case keys such as
 * "with_overdue_invoices"; the values 1 to 3 stay inside the program.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum FollowUpStatusResUsersOdooEnum
{
    [EnumMember(Value = "in_need_of_action")]
    InNeedOfAction = 1,
    [EnumMember(Value = "with_overdue_invoices")]
    WithOverdueInvoices = 2,
    [EnumMember(Value = "no_action_needed")]
    NoActionNeeded = 3,
}
