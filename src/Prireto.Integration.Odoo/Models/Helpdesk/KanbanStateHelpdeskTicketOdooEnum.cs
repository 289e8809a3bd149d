/*
 * Ticket kanban state, named by colour in code but sent as state keys: Grey is "normal", Green is
 * "done" and Red is "blocked".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum KanbanStateHelpdeskTicketOdooEnum
{
    [EnumMember(Value = "normal")]
    Grey = 1,
    [EnumMember(Value = "done")]
    Green = 2,
    [EnumMember(Value = "blocked")]
    Red = 3,
}
