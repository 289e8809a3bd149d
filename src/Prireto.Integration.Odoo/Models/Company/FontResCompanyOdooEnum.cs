/*
 * Maps font members to the font-name strings in their EnumMember attributes for JSON reading and
 * writing.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Prireto.Integration.Odoo.Models.Company
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum FontResCompanyOdooEnum
    {
        [EnumMember(Value = "Lato")]
        Lato = 1,
        [EnumMember(Value = "Roboto")]
        Roboto = 2,
        /// <summary>
        /// This is the only member whose JSON string differs from its name: it travels as
        /// "Open_Sans".
        /// </summary>
        [EnumMember(Value = "Open_Sans")]
        OpenSans = 3,
        [EnumMember(Value = "Montserrat")]
        Montserrat = 4,
        [EnumMember(Value = "Oswald")]
        Oswald = 5,
        [EnumMember(Value = "Raleway")]
        Raleway = 6,
    }
}
