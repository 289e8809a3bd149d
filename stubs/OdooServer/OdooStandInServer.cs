// Stand-in Odoo server (Odoo can't run here), for this project's tests and example: JSON-RPC over HttpListener.
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OdooServer;

/// <summary>An Odoo error, answered in Odoo's JSON-RPC error shape.</summary>
public sealed class OdooRpcException(string name, string message) : Exception(message)
{
    public string Name { get; } = name;
}

/// <summary>In-memory stand-in for Odoo's /jsonrpc endpoint on http://127.0.0.1:{port}/.</summary>
public sealed class OdooStandInServer : IDisposable
{
    /// <summary>The uid returned by a successful login.</summary>
    public const int Uid = 2;

    private readonly HttpListener _listener = new();
    private readonly OdooStore _store = new();
    private Task? _loop;

    public OdooStandInServer(int port = 8069, string database = "odoo", string user = "admin", string password = "admin")
    {
        Port = port;
        Database = database;
        User = user;
        Password = password;
        _listener.Prefixes.Add(Url);
    }

    public int Port { get; }
    public string Database { get; }
    public string User { get; }
    public string Password { get; }
    /// <summary>Base URL, e.g. http://127.0.0.1:8069/ (the endpoint is Url + "jsonrpc").</summary>
    public string Url => $"http://127.0.0.1:{Port}/";

    public void Start()
    {
        _listener.Start();
        _loop = Task.Run(AcceptLoop);
    }

    public void Stop()
    {
        if (!_listener.IsListening) return;
        _listener.Stop();
        try { _loop?.Wait(TimeSpan.FromSeconds(5)); } catch (AggregateException) { }
    }

    public void Dispose()
    {
        Stop();
        _listener.Close();
    }

    private async Task AcceptLoop()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            try { context = await _listener.GetContextAsync().ConfigureAwait(false); }
            catch (Exception) when (!_listener.IsListening) { return; }
            catch (HttpListenerException) { continue; }
            _ = Task.Run(() => Serve(context));
        }
    }

    private void Serve(HttpListenerContext context)
    {
        try
        {
            var request = context.Request;
            var response = context.Response;
            if (request.HttpMethod != "POST" || request.Url?.AbsolutePath.TrimEnd('/') != "/jsonrpc")
            {
                response.StatusCode = 404;
                response.Close();
                return;
            }
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
            byte[] bytes = Encoding.UTF8.GetBytes(Handle(body));
            response.ContentType = "application/json";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
        catch (Exception)
        {
            try { context.Response.Abort(); } catch (Exception) { }
        }
    }

    /// <summary>Answers one JSON-RPC request body with a JSON-RPC response body.</summary>
    public string Handle(string body)
    {
        JToken id = JValue.CreateNull();
        JObject answer;
        try
        {
            if (Parse(body) is not JObject call)
                throw new OdooRpcException("werkzeug.exceptions.BadRequest", "Invalid JSON-RPC request: the body is not a JSON object");
            id = call["id"]?.DeepClone() ?? JValue.CreateNull();
            if (call["params"] is not JObject p || p["service"]?.Type != JTokenType.String || p["method"]?.Type != JTokenType.String)
                throw new OdooRpcException("werkzeug.exceptions.BadRequest", "Invalid JSON-RPC request: params.service and params.method are required");
            var args = p["args"] as JArray ?? [];
            answer = new JObject { ["jsonrpc"] = "2.0", ["id"] = id, ["result"] = Dispatch((string)p["service"]!, (string)p["method"]!, args) };
        }
        catch (Exception ex)
        {
            string name = ex is OdooRpcException o ? o.Name : ex is JsonException ? "werkzeug.exceptions.BadRequest" : "builtins.ValueError";
            answer = new JObject
            {
                ["jsonrpc"] = "2.0",
                ["id"] = id,
                ["error"] = new JObject
                {
                    ["code"] = 200,
                    ["message"] = "Odoo Server Error",
                    ["data"] = new JObject { ["name"] = name, ["message"] = ex.Message, ["debug"] = "", ["arguments"] = new JArray(ex.Message) },
                },
            };
        }
        return answer.ToString(Formatting.None);
    }

    private static JToken? Parse(string body)
    {
        // DateParseHandling.None keeps "yyyy-MM-dd HH:mm:ss" values as the strings they were sent as.
        using var reader = new JsonTextReader(new StringReader(body)) { DateParseHandling = DateParseHandling.None };
        return JToken.ReadFrom(reader);
    }

    private JToken Dispatch(string service, string method, JArray args)
    {
        switch (service, method)
        {
            case ("common", "version"):
                // The version is fixed at 18.0 here, whatever is asked; a running Odoo server
                // reports its own release.
                return new JObject
                {
                    ["server_version"] = "18.0",
                    ["server_version_info"] = new JArray(18, 0, 0, "final", 0, ""),
                    ["server_serie"] = "18.0",
                    ["protocol_version"] = 1,
                };
            case ("common", "login"):
            case ("common", "authenticate"):
                // Only the single user given to the constructor can log in, always as uid 2; Odoo
                // checks its own users and returns the id of the one that matched.
                return Str(args, 0) == Database && Str(args, 1) == User && Str(args, 2) == Password ? Uid : false;
            case ("object", "execute_kw"):
                return ExecuteKw(args);
            case ("common", _):
            case ("object", _):
                throw new OdooRpcException("builtins.KeyError", $"Unknown method '{service}.{method}'");
            default:
                throw new OdooRpcException("builtins.KeyError", $"Unknown service '{service}'");
        }
    }

    private JToken ExecuteKw(JArray args)
    {
        bool uidOk = args.Count > 1 && args[1].Type is JTokenType.Integer or JTokenType.String
            && int.TryParse(args[1].ToString(), out int uid) && uid == Uid;
        if (Str(args, 0) != Database || !uidOk || Str(args, 2) != Password)
            throw new OdooRpcException("odoo.exceptions.AccessDenied", "Access Denied");
        string model = Str(args, 3) ?? throw new OdooRpcException("builtins.TypeError", "execute_kw: the model name is missing");
        string method = Str(args, 4) ?? throw new OdooRpcException("builtins.TypeError", "execute_kw: the method name is missing");
        var positional = args.Count > 5 && args[5] is JArray a ? a : [];
        var kwargs = args.Count > 6 && args[6] is JObject k ? k : [];
        JToken Arg(int i) => positional.Count > i ? positional[i] : JValue.CreateNull();

        // Just these five model methods are answered; Odoo's execute_kw calls any public method of
        // the model, such as search, read or search_count, which here raise AttributeError.
        switch (method)
        {
            case "search_read":
                var domain = positional.Count > 0 ? positional[0] : kwargs["domain"];
                return _store.SearchRead(model, domain as JArray ?? [], kwargs["fields"] as JArray,
                    Int(kwargs["offset"]), Int(kwargs["limit"]));
            case "create":
                var vals = Arg(0);
                if (vals is JArray list) return new JArray(list.Select(v => _store.Create(model, AsVals(v))));
                return _store.Create(model, AsVals(vals));
            case "write":
                return _store.Write(model, Ids(Arg(0)), AsVals(Arg(1)));
            case "unlink":
                return _store.Unlink(model, Ids(Arg(0)));
            case "fields_get":
                return _store.FieldsGet(model);
            default:
                throw new OdooRpcException("builtins.AttributeError", $"The method '{method}' does not exist on the model '{model}'");
        }
    }

    private static string? Str(JArray args, int i) => args.Count > i && args[i].Type == JTokenType.String ? (string?)args[i] : null;

    private static int Int(JToken? token) => token?.Type is JTokenType.Integer or JTokenType.Float ? (int)token : 0;

    private static JObject AsVals(JToken token) =>
        token as JObject ?? throw new OdooRpcException("builtins.TypeError", $"Expected a dict of values, got {token.ToString(Formatting.None)}");

    private static List<int> Ids(JToken token) => token switch
    {
        JArray ids => ids.Select(t => (int)t).ToList(),
        JValue { Type: JTokenType.Integer } single => [(int)single],
        _ => throw new OdooRpcException("builtins.TypeError", $"Expected a list of ids, got {token.ToString(Formatting.None)}"),
    };
}
