/*
 * Whether a contact is a person or a company in JSON: Individual is written as "person", Company
 * as "company".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum CompanyTypeResUsersOdooEnum
{
    [EnumMember(Value = "person")]
    Individual = 1,
    [EnumMember(Value = "company")]
    Company = 2,
}
