// Part of the stand-in replacement of the PortaCapena.OdooJsonRpcClient package, written from this project's calls.
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json.Linq;

namespace PortaCapena.OdooJsonRpcClient.Result;

/// <summary>Outcome of one call: Value on success, Error (with Data) on failure.</summary>
public class OdooResult<T>
{
    [MemberNotNullWhen(false, nameof(Error))]
    public bool Succeed { get; set; }

    /// <summary>The result; default (0 / false / null) when the call failed.</summary>
    public T? Value { get; set; }

    /// <summary>Non-null when Succeed is false.</summary>
    public OdooError? Error { get; set; }

    internal static OdooResult<T> Success(T value)
    {
        return new OdooResult<T> { Succeed = true, Value = value };
    }

    internal static OdooResult<T> Failure(OdooError error)
    {
        return new OdooResult<T> { Succeed = false, Error = error };
    }
}

/// <summary>Odoo's JSON-RPC error object {code, message, data}.</summary>
public class OdooError
{
    public int Code { get; set; }
    public string Message { get; set; } = string.Empty;
    public OdooErrorData Data { get; set; } = new OdooErrorData();

    internal static OdooError FromJson(JObject error)
    {
        JObject data = error["data"] as JObject ?? new JObject();
        return new OdooError
        {
            Code = error.Value<int?>("code") ?? 0,
            Message = error.Value<string?>("message") ?? string.Empty,
            Data = new OdooErrorData
            {
                Name = data.Value<string?>("name") ?? string.Empty,
                Message = data.Value<string?>("message") ?? error.Value<string?>("message") ?? string.Empty,
                Debug = data.Value<string?>("debug") ?? string.Empty,
                Arguments = data["arguments"] as JArray ?? new JArray()
            }
        };
    }

    internal static OdooError FromMessage(string message, string detail, string name = "", string debug = "")
    {
        return new OdooError
        {
            Message = message,
            Data = new OdooErrorData { Name = name, Message = detail, Debug = debug }
        };
    }
}

/// <summary>The data part of Odoo's JSON-RPC error: {name, message, debug, arguments}.</summary>
public class OdooErrorData
{
    public string Name { get; set; } = string.Empty;
    public string Message { get; set; } = string.Empty;
    public string Debug { get; set; } = string.Empty;
    public JArray Arguments { get; set; } = new JArray();
}
