// Part of the stand-in replacement of the PortaCapena.OdooJsonRpcClient package, written from this project's calls.
using System.Linq.Expressions;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace PortaCapena.OdooJsonRpcClient.Models;

/// <summary>Builds the field values ("vals") for create and write from an object initializer.</summary>
public static class OdooDictionaryModel
{
    /// <summary>Takes every member assigned in () => new T { A = a, B = b } with its value.</summary>
    public static OdooDictionaryModel<T> Create<T>(Expression<Func<T>> expression)
    {
        OdooDictionaryModel<T> model = new OdooDictionaryModel<T>();
        if (expression.Body is not MemberInitExpression init)
        {
            return model;
        }

        T instance = expression.Compile()();
        foreach (MemberAssignment assignment in init.Bindings.OfType<MemberAssignment>())
        {
            object? value = assignment.Member is PropertyInfo property
                                ? property.GetValue(instance)
                                : ((FieldInfo)assignment.Member).GetValue(instance);
            model.Set(OdooWire.FieldName(assignment.Member), value);
        }
        return model;
    }
}

/// <summary>Field values for create and write on the Odoo model of T, keyed by Odoo field name.</summary>
public class OdooDictionaryModel<T>
{
    private readonly Dictionary<string, JToken> _values = new Dictionary<string, JToken>();

    /// <summary>Sets a field, replacing any earlier value for the same field.</summary>
    public OdooDictionaryModel<T> Add<TProp>(Expression<Func<T, TProp>> field, object? value)
    {
        Set(OdooWire.FieldName(field), value);
        return this;
    }

    internal void Set(string fieldName, object? value)
    {
        _values[fieldName] = OdooWire.ToWire(value);
    }

    /// <summary>The vals object sent to Odoo; "id" and "__last_update" are left out (Odoo rejects or ignores them).</summary>
    internal JObject ToVals()
    {
        JObject vals = new JObject();
        foreach (KeyValuePair<string, JToken> pair in _values)
        {
            if (pair.Key != "id" && pair.Key != "__last_update")
            {
                vals[pair.Key] = pair.Value.DeepClone();
            }
        }
        return vals;
    }
}
