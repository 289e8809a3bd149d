/*
 * Ticket activity exception decoration, carried in JSON as "warning" or "danger" rather than the
 * numbers 1 and 2.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum ActivityExceptionDecorationHelpdeskTicketOdooEnum
{
    [EnumMember(Value = "warning")]
    Alert = 1,
    [EnumMember(Value = "danger")]
    Error = 2,
}
