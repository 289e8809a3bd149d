/*
 * User language, carried as the locale codes "zh_CN" and "en_US" rather than the numbers 1 and 2.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Helpdesk;

[JsonConverter(typeof(StringEnumConverter))]
public enum LanguageResUsersOdooEnum
{
    [EnumMember(Value = "zh_CN")]
    ChineseSimplified = 1,
    [EnumMember(Value = "en_US")]
    EnglishUS = 2,
}
