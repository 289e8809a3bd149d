/*
 * Holds the same seven category codes and numbers as PatnerCategoryNorvazaResPartnerOdooEnum,
 * declared as a separate type that Json.NET maps to and from numeric-string codes.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Contact
{
    /// <summary>
    /// With this converter, reading the JSON string "7" yields SupportTeam, and writing SupportTeam
    /// emits "7", because each EnumMember value overrides the member name.
    /// </summary>
    [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
    public enum PatnerCategoryNorvazaResusersOdooEnum
    {
        // 1=BUS, 2=Vendor, 3=Customer, 4=Employee, 5=User, 6=General, 7=SupportTeam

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

        [EnumMember(Value = "7")]
        SupportTeam = 7
    }
}
