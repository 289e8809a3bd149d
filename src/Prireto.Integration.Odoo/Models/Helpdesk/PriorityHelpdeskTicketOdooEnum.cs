/*
 * Ticket priority: wire strings run from "0" to "3" while members run from 1 to 4, so Urgent (4)
 * is sent as "3" and an int cast never gives the wire value.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum PriorityHelpdeskTicketOdooEnum
{
    [EnumMember(Value = "0")]
    LowPriority = 1,
    [EnumMember(Value = "1")]
    MediumPriority = 2,
    [EnumMember(Value = "2")]
    HighPriority = 3,
    [EnumMember(Value = "3")]
    Urgent = 4,
}
