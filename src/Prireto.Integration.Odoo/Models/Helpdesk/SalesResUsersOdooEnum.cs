/*
 * User sales setting with four members; None is "False", and the rest are the numeric strings "19"
 * to "21", from UserOwnDocumentsOnly up to Administrator.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum SalesResUsersOdooEnum
{
    [EnumMember(Value = "False")]
    None = 1,
    [EnumMember(Value = "19")]
    UserOwnDocumentsOnly = 2,
    [EnumMember(Value = "20")]
    UserAllDocuments = 3,
    [EnumMember(Value = "21")]
    Administrator = 4,
}
