/*
 * Maps two frequency members to the JSON strings "weeks" and "months" through EnumMember and
 * StringEnumConverter.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Prireto.Integration.Odoo.Models.Company
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum EmployeeFrequencyResCompanyOdooEnum
    {
        [EnumMember(Value = "weeks")]
        AfterTheEndOfTheWeek = 1,
        /// <summary>
        /// Read from and written as "months", not as its member name.
        /// </summary>
        [EnumMember(Value = "months")]
        AfterTheEndOfTheMonth = 2,
    }
}
