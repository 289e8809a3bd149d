/*
 * The JSON strings "approved" and "generated" map to Approved and Generated; numbering starts at
 * 1, so 0 names none.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.ECO;

[JsonConverter(typeof(StringEnumConverter))]
public enum StatusPlmRequestOdooEnum
{
    [EnumMember(Value = "approved")]
    Approved = 1,
    [EnumMember(Value = "generated")]
    Generated = 2,
}
