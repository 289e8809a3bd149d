/*
 * Ten Odoo type names as JSON strings: StringEnumConverter uses each EnumMember value, so Many2one
 * goes out as "many2one" and "many2one" comes back as Many2one.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models;

[JsonConverter(typeof(StringEnumConverter))]
public enum TypeIrPropertyOdooEnum
{
    /// <summary>
    /// Members start at 1, so the enum's default value 0 matches no Odoo type name.
    /// </summary>
    [EnumMember(Value = "char")]
    Char = 1,
    [EnumMember(Value = "float")]
    Float = 2,
    [EnumMember(Value = "boolean")]
    Boolean = 3,
    [EnumMember(Value = "integer")]
    Integer = 4,
    [EnumMember(Value = "text")]
    Text = 5,
    [EnumMember(Value = "binary")]
    Binary = 6,
    [EnumMember(Value = "many2one")]
    Many2one = 7,
    [EnumMember(Value = "date")]
    Date = 8,
    [EnumMember(Value = "datetime")]
    DateTime = 9,
    [EnumMember(Value = "selection")]
    Selection = 10,
}
