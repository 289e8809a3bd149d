// Part of the stand-in replacement of the PortaCapena.OdooJsonRpcClient package, written from this project's calls.
using Newtonsoft.Json;

namespace PortaCapena.OdooJsonRpcClient.Models;

/// <summary>One field of a fields_get answer: its type, label, whether it is required and, for a selection, its [key, label] pairs.</summary>
public class OdooPropertyInfo
{
    [JsonProperty("type")]
    public string Type { get; set; } = string.Empty;

    [JsonProperty("string")]
    public string String { get; set; } = string.Empty;

    [JsonProperty("required")]
    public bool Required { get; set; }

    [JsonProperty("selection")]
    public string[][]? Selection { get; set; }
}
