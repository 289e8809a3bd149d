/*
 * Partner-category keys as digit strings "1" to "6", each equal to its member's number;
 * StringEnumConverter writes them as JSON strings, and ResPartnerOdooModel.XCategory uses this
 * enum.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Contact;

[JsonConverter(typeof(StringEnumConverter))]
public enum PatnerCategoryResPartnerOdooEnum
{
    [EnumMember(Value = "1")]
    BUS = 1,
    [EnumMember(Value = "2")]
    Vendor = 2,
    [EnumMember(Value = "3")]
    Customer = 3,
    [EnumMember(Value = "4")]
    Employee = 4,
    [EnumMember(Value = "5")]
    User = 5,
    [EnumMember(Value = "6")]
    General = 6,
}
