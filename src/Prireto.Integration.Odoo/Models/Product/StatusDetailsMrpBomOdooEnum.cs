using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Product;

[JsonConverter(typeof(StringEnumConverter))]
public enum StatusDetailsMrpBomOdooEnum
{
    // The keys of the custom field status_details are not known from the code.
}
