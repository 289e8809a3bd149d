/*
 * Maps the last month of a company's fiscal year between this enum and the month-number strings
 * "1" to "12" used in JSON.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Prireto.Integration.Odoo.Models.Company
{
    /// <summary>
    /// StringEnumConverter uses the EnumMember values, so December is written as "12" and a JSON
    /// value of "12" reads back as December.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum FiscalyearLastMonthResCompanyOdooEnum
    {
        [EnumMember(Value = "1")]
        January = 1,
        [EnumMember(Value = "2")]
        February = 2,
        [EnumMember(Value = "3")]
        March = 3,
        [EnumMember(Value = "4")]
        April = 4,
        [EnumMember(Value = "5")]
        May = 5,
        [EnumMember(Value = "6")]
        June = 6,
        [EnumMember(Value = "7")]
        July = 7,
        [EnumMember(Value = "8")]
        August = 8,
        [EnumMember(Value = "9")]
        September = 9,
        [EnumMember(Value = "10")]
        October = 10,
        [EnumMember(Value = "11")]
        November = 11,
        [EnumMember(Value = "12")]
        December = 12,
    }
}
