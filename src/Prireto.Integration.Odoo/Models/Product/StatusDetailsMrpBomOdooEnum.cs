using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace Prireto.Integration.Odoo.Models.Product;

/// <summary>
/// This enum has no members, so no "status_details" string maps to any value of it.
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum StatusDetailsMrpBomOdooEnum
{
    // status_details is a custom selection field; none of its keys are mapped.
}
