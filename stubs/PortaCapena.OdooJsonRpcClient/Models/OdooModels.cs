// Part of the stand-in replacement of the PortaCapena.OdooJsonRpcClient package, written from this project's calls.
using Newtonsoft.Json;

namespace PortaCapena.OdooJsonRpcClient.Models;

/// <summary>Marker for classes that map an Odoo model (see OdooTableNameAttribute).</summary>
public interface IOdooModel
{
}

/// <summary>Marker carried by the generated model classes (the spelling is the one the code uses).</summary>
public interface IOdooAtributtesModel
{
}

/// <summary>Where and how to reach the Odoo server.</summary>
public class OdooConfig
{
    public static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(100);

    public OdooConfig(string apiUrl, string dbName, string userName, string password)
        : this(apiUrl, dbName, userName, password, TimeSpan.Zero)
    {
    }

    /// <param name="timeout">Request timeout; zero (or negative) means DefaultTimeout.</param>
    public OdooConfig(string apiUrl, string dbName, string userName, string password, TimeSpan timeout)
    {
        ApiUrl = apiUrl;
        DbName = dbName;
        UserName = userName;
        Password = password;
        Timeout = timeout > TimeSpan.Zero ? timeout : DefaultTimeout;
    }

    public string ApiUrl { get; }
    public string DbName { get; }
    public string UserName { get; }
    public string Password { get; }
    public TimeSpan Timeout { get; }
}

/// <summary>The answer of common.version.</summary>
public class OdooVersion
{
    [JsonProperty("server_version")]
    public string ServerVersion { get; set; } = string.Empty;

    [JsonProperty("server_serie")]
    public string ServerSerie { get; set; } = string.Empty;

    [JsonProperty("protocol_version")]
    public int ProtocolVersion { get; set; }
}
