/*
 * How a ticket is generated, carried as the strings "1" and "2", which equal the integer values of
 * Single and Sweep.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum GenerateTypeHelpdeskTicketOdooEnum
{
    [EnumMember(Value = "1")]
    Single = 1,
    [EnumMember(Value = "2")]
    Sweep = 2,
}
