/*
 * Maps delay-unit members to the string codes in their EnumMember attributes for JSON reading and
 * writing.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Prireto.Integration.Odoo.Models.Company
{
    /// <summary>
    /// With StringEnumConverter the codes travel instead of names or numbers; for example,
    /// Every4Months is written as "4_months" and Quarterly as "trimester".
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum DelayUnitsResCompanyOdooEnum
    {
        [EnumMember(Value = "year")]
        Annually = 1,
        [EnumMember(Value = "semester")]
        SemiAnnually = 2,
        [EnumMember(Value = "4_months")]
        Every4Months = 3,
        [EnumMember(Value = "trimester")]
        Quarterly = 4,
        [EnumMember(Value = "2_months")]
        Every2Months = 5,
        [EnumMember(Value = "monthly")]
        Monthly = 6,
    }
}
