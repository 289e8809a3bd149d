// Part of the stand-in replacement of the PortaCapena.OdooJsonRpcClient package, written from this project's calls.
using System.Linq.Expressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PortaCapena.OdooJsonRpcClient.Request;

/// <summary>An Odoo search domain in prefix notation, e.g. ["&amp;", ["a","=",1], ["b","like","x"]].</summary>
public class OdooFilter
{
    internal List<JToken> Items { get; } = new List<JToken>();

    protected OdooFilter()
    {
    }

    internal JArray ToDomain()
    {
        return new JArray(Items.Select(item => item.DeepClone()));
    }

    /// <summary>The domain as JSON.</summary>
    public override string ToString()
    {
        return ToDomain().ToString(Formatting.None);
    }
}

/// <summary>Builds a domain over the fields of model T; every method returns the filter so calls chain.</summary>
public class OdooFilter<T> : OdooFilter
{
    public static OdooFilter<T> Create()
    {
        return new OdooFilter<T>();
    }

    /// <summary>Adds the "&amp;" operator; it joins the next two conditions.</summary>
    public OdooFilter<T> And()
    {
        Items.Add("&");
        return this;
    }

    public OdooFilter<T> EqualTo<TProp>(Expression<Func<T, TProp>> field, object? value)
    {
        return AddCondition(field, "=", value);
    }

    public OdooFilter<T> Like<TProp>(Expression<Func<T, TProp>> field, object? value)
    {
        return AddCondition(field, "like", value);
    }

    private OdooFilter<T> AddCondition(LambdaExpression field, string op, object? value)
    {
        Items.Add(new JArray(OdooWire.FieldName(field), op, OdooWire.ToWire(value)));
        return this;
    }
}
