/*
 * Language selection with only two locale keys mapped; any other Odoo language code has no member
 * here.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Contact;

[JsonConverter(typeof(StringEnumConverter))]
public enum LanguageNorvazaResusersOdooEnum
{
    [EnumMember(Value = "zh_CN")]
    ChineseSimplified = 1,
    [EnumMember(Value = "en_US")]
    EnglishUS = 2,
}
