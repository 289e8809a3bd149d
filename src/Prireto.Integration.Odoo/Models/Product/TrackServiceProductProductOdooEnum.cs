/*
 * StringEnumConverter writes and reads the one member as the Odoo string "manual", not as its
 * number.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Product;

[JsonConverter(typeof(StringEnumConverter))]
public enum TrackServiceProductProductOdooEnum
{
    [EnumMember(Value = "manual")]
    ManuallySetQuantitiesOnOrder = 1,
}
