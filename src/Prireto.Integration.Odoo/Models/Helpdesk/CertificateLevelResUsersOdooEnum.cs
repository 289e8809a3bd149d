/*
 * Highest certificate level in a user's employee data, exchanged as lowercase strings; numbering
 * starts at 1, so an unset value of 0 has no name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum CertificateLevelResUsersOdooEnum
{
    [EnumMember(Value = "graduate")]
    Graduate = 1,
    [EnumMember(Value = "bachelor")]
    Bachelor = 2,
    [EnumMember(Value = "master")]
    Master = 3,
    [EnumMember(Value = "doctor")]
    Doctor = 4,
    [EnumMember(Value = "other")]
    Other = 5,
}
