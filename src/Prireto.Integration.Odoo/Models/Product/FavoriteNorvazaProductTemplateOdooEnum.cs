/*
 * JSON "0" reads as Normal, which is numerically 1, and "1" reads as Favorite, which is
 * numerically 2: the strings and the numbers differ.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Product;

[JsonConverter(typeof(StringEnumConverter))]
public enum FavoriteNorvazaProductTemplateOdooEnum
{
    [EnumMember(Value = "0")]
    Normal = 1,
    [EnumMember(Value = "1")]
    Favorite = 2,
}
