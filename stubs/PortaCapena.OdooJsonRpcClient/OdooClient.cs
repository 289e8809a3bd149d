// Part of the stand-in replacement of the PortaCapena.OdooJsonRpcClient package, written from this project's calls.
using System.Collections.Concurrent;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PortaCapena.OdooJsonRpcClient.Models;
using PortaCapena.OdooJsonRpcClient.Result;

namespace PortaCapena.OdooJsonRpcClient;

/// <summary>Talks JSON-RPC to an Odoo server: POST {ApiUrl}/jsonrpc with service "common" or "object".</summary>
public class OdooClient
{
    private static readonly HttpClient Http = new HttpClient { Timeout = System.Threading.Timeout.InfiniteTimeSpan };
    private static readonly ConcurrentDictionary<string, int> UidCache = new ConcurrentDictionary<string, int>();
    private static int _requestId;

    private readonly OdooConfig _config;

    public OdooClient(OdooConfig config)
    {
        _config = config;
    }

    /// <summary>common.version: the server's version information.</summary>
    public async Task<OdooResult<OdooVersion>> GetVersionAsync()
    {
        OdooResult<JToken> result = await CallAsync("common", "version", new JArray()).ConfigureAwait(false);
        return Map(result, token => token.ToObject<OdooVersion>() ?? new OdooVersion());
    }

    /// <summary>common.login: Value is the uid. A refused login is a failed result with Value 0.</summary>
    public async Task<OdooResult<int>> LoginAsync()
    {
        OdooResult<JToken> result = await CallAsync("common", "login", new JArray(_config.DbName, _config.UserName, _config.Password))
                                        .ConfigureAwait(false);
        if (!result.Succeed)
        {
            return OdooResult<int>.Failure(result.Error);
        }
        if (result.Value == null || result.Value.Type != JTokenType.Integer || (int)result.Value <= 0)
        {
            return OdooResult<int>.Failure(OdooError.FromMessage(
                "Login failed", $"Odoo refused the login of user '{_config.UserName}' on database '{_config.DbName}'.", "AccessDenied"));
        }

        int uid = (int)result.Value;
        UidCache[CacheKey()] = uid;
        return OdooResult<int>.Success(uid);
    }

    /// <summary>fields_get on the model: its fields by name. An unknown model is a failed result.</summary>
    public async Task<OdooResult<Dictionary<string, OdooPropertyInfo>>> GetModelAsync(string odooModelName)
    {
        JObject kwargs = new JObject { ["attributes"] = new JArray("type", "string", "required", "selection") };
        OdooResult<JToken> result = await ExecuteKwAsync(odooModelName, "fields_get", new JArray(), kwargs).ConfigureAwait(false);
        return Map(result, token => token.ToObject<Dictionary<string, OdooPropertyInfo>>() ?? new Dictionary<string, OdooPropertyInfo>());
    }

    /// <summary>object.execute_kw on model; logs in first unless a uid is cached for (url, db, user).</summary>
    internal async Task<OdooResult<JToken>> ExecuteKwAsync(string model, string method, JArray positional, JObject kwargs)
    {
        if (!UidCache.TryGetValue(CacheKey(), out int uid))
        {
            OdooResult<int> login = await LoginAsync().ConfigureAwait(false);
            if (!login.Succeed)
            {
                return OdooResult<JToken>.Failure(login.Error);
            }
            uid = login.Value;
        }

        JArray args = new JArray(_config.DbName, uid, _config.Password, model, method, positional, kwargs);
        return await CallAsync("object", "execute_kw", args).ConfigureAwait(false);
    }

    /// <summary>Turns a successful raw result into TValue; a failure (or a conversion error) stays a failure.</summary>
    internal static OdooResult<TValue> Map<TValue>(OdooResult<JToken> result, Func<JToken, TValue> convert)
    {
        if (!result.Succeed)
        {
            return OdooResult<TValue>.Failure(result.Error);
        }
        try
        {
            return OdooResult<TValue>.Success(convert(result.Value ?? JValue.CreateNull()));
        }
        catch (Exception exception)
        {
            return OdooResult<TValue>.Failure(OdooError.FromMessage(
                "Unexpected answer from Odoo", exception.Message, exception.GetType().FullName ?? "", exception.ToString()));
        }
    }

    private string CacheKey()
    {
        return $"{_config.ApiUrl}|{_config.DbName}|{_config.UserName}";
    }

    /// <summary>One JSON-RPC call. Server errors and transport failures come back as a failed result.</summary>
    private async Task<OdooResult<JToken>> CallAsync(string service, string method, JArray args)
    {
        string url = _config.ApiUrl.TrimEnd('/');
        if (!url.EndsWith("/jsonrpc", StringComparison.OrdinalIgnoreCase))
        {
            url += "/jsonrpc";
        }
        JObject request = new JObject
        {
            ["jsonrpc"] = "2.0",
            ["method"] = "call",
            ["params"] = new JObject { ["service"] = service, ["method"] = method, ["args"] = args },
            ["id"] = Interlocked.Increment(ref _requestId)
        };

        try
        {
            using CancellationTokenSource timeout = new CancellationTokenSource(_config.Timeout);
            using StringContent content = new StringContent(request.ToString(Formatting.None), Encoding.UTF8, "application/json");
            using HttpResponseMessage response = await Http.PostAsync(url, content, timeout.Token).ConfigureAwait(false);
            string text = await response.Content.ReadAsStringAsync(timeout.Token).ConfigureAwait(false);

            if (!response.IsSuccessStatusCode && !text.TrimStart().StartsWith('{'))
            {
                return OdooResult<JToken>.Failure(OdooError.FromMessage(
                    "HTTP error", $"{url} answered {(int)response.StatusCode} {response.ReasonPhrase}", "HttpRequestException"));
            }

            JObject reply = Parse(text);
            if (reply["error"] is JObject error)
            {
                return OdooResult<JToken>.Failure(OdooError.FromJson(error));
            }
            return OdooResult<JToken>.Success(reply["result"] ?? JValue.CreateNull());
        }
        catch (Exception exception) when (exception is HttpRequestException or OperationCanceledException or JsonException)
        {
            return OdooResult<JToken>.Failure(OdooError.FromMessage(
                $"Odoo request {service}.{method} to {url} failed", exception.Message, exception.GetType().FullName ?? "", exception.ToString()));
        }
    }

    /// <summary>Parses the reply, keeping date strings as strings.</summary>
    private static JObject Parse(string text)
    {
        using JsonTextReader reader = new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None };
        return JObject.Load(reader);
    }
}
