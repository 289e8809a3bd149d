/*
 * Company-type selection: the Odoo key person maps to Individual and company to Company through
 * EnumMember.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Contact;

[JsonConverter(typeof(StringEnumConverter))]
public enum CompanyTypeNorvazaResusersOdooEnum
{
    [EnumMember(Value = "person")]
    Individual = 1,
    [EnumMember(Value = "company")]
    Company = 2,
}
