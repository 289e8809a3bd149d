// Part of the stand-in replacement of the PortaCapena.OdooJsonRpcClient package, written from this project's calls.
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Constants;

namespace PortaCapena.OdooJsonRpcClient;

/// <summary>Shared helpers: Odoo field names of model members and CLR values turned into wire values.</summary>
internal static class OdooWire
{
    /// <summary>The Odoo field name of a member: its [JsonProperty] name, else the member name.</summary>
    internal static string FieldName(MemberInfo member)
    {
        JsonPropertyAttribute? attribute = member.GetCustomAttribute<JsonPropertyAttribute>();
        return attribute?.PropertyName ?? member.Name;
    }

    /// <summary>The Odoo field name of x => x.Member (a Convert around the member is unwrapped).</summary>
    internal static string FieldName(LambdaExpression field)
    {
        Expression body = field.Body;
        while (body is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
        {
            body = unary.Operand;
        }
        if (body is MemberExpression member)
        {
            return FieldName(member.Member);
        }
        throw new ArgumentException($"Expected a member access like x => x.Name, got {field}.", nameof(field));
    }

    /// <summary>The Odoo model name from [OdooTableName] on the model class.</summary>
    internal static string TableName(Type modelType)
    {
        OdooTableNameAttribute? attribute = modelType.GetCustomAttribute<OdooTableNameAttribute>();
        if (attribute == null)
        {
            throw new InvalidOperationException($"{modelType.FullName} has no [OdooTableName] attribute.");
        }
        return attribute.Name;
    }

    /// <summary>The writable properties of a model class, with their Odoo field names.</summary>
    internal static IEnumerable<(string Name, PropertyInfo Property)> ModelProperties(Type modelType)
    {
        foreach (PropertyInfo property in modelType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            if (property.CanWrite && property.GetIndexParameters().Length == 0)
            {
                yield return (FieldName(property), property);
            }
        }
    }

    /// <summary>null → false; enum → its EnumMember value (else name); DateTime → "yyyy-MM-dd HH:mm:ss";
    /// ids → id list; bool, numbers and strings unchanged.</summary>
    internal static JToken ToWire(object? value)
    {
        switch (value)
        {
            case null:
                return false;
            case JToken token:
                return token;
            case string text:
                return text;
            case Enum enumValue:
                string? key = EnumKey(enumValue);
                return key == null ? false : key;
            case DateTime dateTime:
                return dateTime.ToString(OdooConstants.DateTimeFormat, CultureInfo.InvariantCulture);
            case IEnumerable<long> ids:
                return new JArray(ids);
            default:
                return JToken.FromObject(value);
        }
    }

    /// <summary>The EnumMember value of an enum member, else its name; null for an undefined value.</summary>
    internal static string? EnumKey(Enum value)
    {
        string? name = Enum.GetName(value.GetType(), value);
        if (name == null)
        {
            return null;
        }
        FieldInfo field = value.GetType().GetField(name)!;
        return field.GetCustomAttribute<EnumMemberAttribute>()?.Value ?? name;
    }
}
