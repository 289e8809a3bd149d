// Part of the stand-in replacement of the PortaCapena.OdooJsonRpcClient package, written from this project's calls.
using System.Linq.Expressions;
using Newtonsoft.Json.Linq;
using PortaCapena.OdooJsonRpcClient.Consts;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;
using PortaCapena.OdooJsonRpcClient.Request;
using PortaCapena.OdooJsonRpcClient.Result;

namespace PortaCapena.OdooJsonRpcClient;

/// <summary>Reads and writes records of the Odoo model named by [OdooTableName] on T.</summary>
public class OdooRepository<T> where T : IOdooModel, new()
{
    private readonly OdooClient _client;
    private readonly string _tableName;

    public OdooRepository(OdooConfig config)
    {
        _client = new OdooClient(config);
        _tableName = OdooWire.TableName(typeof(T));
    }

    public OdooQuery<T> Query()
    {
        return new OdooQuery<T>(this);
    }

    /// <summary>create: Value is the new record id (0 when it failed).</summary>
    public async Task<OdooResult<long>> CreateAsync(OdooDictionaryModel<T> model)
    {
        OdooResult<JToken> result = await ExecuteAsync("create", Positional(model.ToVals()), new JObject()).ConfigureAwait(false);
        return OdooClient.Map(result, token => token is JArray ids ? (long)ids[0] : (long)token);
    }

    /// <summary>write on one record; the optional context goes along as kwargs "context".</summary>
    public async Task<OdooResult<bool>> UpdateAsync(OdooDictionaryModel<T> model, long id, Dictionary<string, object?>? context = null)
    {
        JObject kwargs = context == null ? new JObject() : new JObject { ["context"] = JObject.FromObject(context) };
        OdooResult<JToken> result = await ExecuteAsync("write", Positional(IdList(id), model.ToVals()), kwargs).ConfigureAwait(false);
        return OdooClient.Map(result, token => token.Type == JTokenType.Boolean && (bool)token);
    }

    /// <summary>unlink of one record.</summary>
    public async Task<OdooResult<bool>> DeleteAsync(long id)
    {
        OdooResult<JToken> result = await ExecuteAsync("unlink", Positional(IdList(id)), new JObject()).ConfigureAwait(false);
        return OdooClient.Map(result, token => token.Type == JTokenType.Boolean && (bool)token);
    }

    /// <summary>search_read with the domain, reading the fields of T, paged by offset/limit.</summary>
    internal async Task<OdooResult<T[]>> SearchReadAsync(JArray domain, int offset, int? limit)
    {
        JArray fields = new JArray(OdooWire.ModelProperties(typeof(T)).Select(field => field.Name).Distinct());
        JObject kwargs = new JObject { ["fields"] = fields, ["offset"] = offset };
        if (limit.HasValue)
        {
            kwargs["limit"] = limit.Value;
        }

        OdooResult<JToken> result = await ExecuteAsync("search_read", Positional(domain), kwargs).ConfigureAwait(false);
        return OdooClient.Map(result, token => token.Children<JObject>()
                                                    .Select(record => (T)OdooModelConverter.ReadRecord(record, typeof(T)))
                                                    .ToArray());
    }

    /// <summary>The positional arguments as one list. (new JArray(someJArray) would copy, not nest, so items are added one by one.)</summary>
    private static JArray Positional(params JToken[] items)
    {
        JArray positional = new JArray();
        foreach (JToken item in items)
        {
            positional.Add(item);
        }
        return positional;
    }

    private static JArray IdList(long id)
    {
        JArray ids = new JArray();
        ids.Add(id);
        return ids;
    }

    private Task<OdooResult<JToken>> ExecuteAsync(string method, JArray positional, JObject kwargs)
    {
        return _client.ExecuteKwAsync(_tableName, method, positional, kwargs);
    }
}

/// <summary>Query builder returned by OdooRepository.Query(); conditions from several Where calls are ANDed.</summary>
public class OdooQuery<T> where T : IOdooModel, new()
{
    private readonly OdooRepository<T> _repository;
    private readonly JArray _domain = new JArray();
    private int _offset;
    private int? _limit;

    internal OdooQuery(OdooRepository<T> repository)
    {
        _repository = repository;
    }

    public OdooQuery<T> Where(OdooFilter filter)
    {
        foreach (JToken item in filter.ToDomain())
        {
            _domain.Add(item);
        }
        return this;
    }

    public OdooQuery<T> Where<TProp>(Expression<Func<T, TProp>> field, OdooOperator op, object value)
    {
        string odooOperator = op switch
        {
            OdooOperator.EqualsTo => "=",
            _ => throw new ArgumentOutOfRangeException(nameof(op), op, null)
        };
        _domain.Add(new JArray(OdooWire.FieldName(field), odooOperator, OdooWire.ToWire(value)));
        return this;
    }

    public OdooQuery<T> Skip(int count)
    {
        _offset = count;
        return this;
    }

    public OdooQuery<T> Take(int count)
    {
        _limit = count;
        return this;
    }

    public Task<OdooResult<T[]>> ToListAsync()
    {
        return _repository.SearchReadAsync((JArray)_domain.DeepClone(), _offset, _limit);
    }
}
