// Part of the stand-in replacement of the PortaCapena.OdooJsonRpcClient package, written from this project's calls.
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PortaCapena.OdooJsonRpcClient.Constants;

namespace PortaCapena.OdooJsonRpcClient.Converters;

/// <summary>Reads an Odoo record (a search_read row) into a model class, matching keys by [JsonProperty] name.
/// It builds the object itself; property-level converters are ignored. Reading only.</summary>
public class OdooModelConverter : JsonConverter
{
    private static readonly string[] DateFormats = { OdooConstants.DateTimeFormat, OdooConstants.DateFormat };

    public override bool CanWrite => false;

    public override bool CanConvert(Type objectType)
    {
        return objectType.IsClass;
    }

    public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
    {
        JToken token = JToken.Load(reader);
        return token is JObject record ? ReadRecord(record, objectType) : null;
    }

    public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
    {
        throw new NotSupportedException("OdooModelConverter only reads.");
    }

    /// <summary>Creates an instance of modelType and fills the properties found in the record; other keys are ignored.</summary>
    internal static object ReadRecord(JObject record, Type modelType)
    {
        object instance = Activator.CreateInstance(modelType)!;
        foreach ((string name, PropertyInfo property) in OdooWire.ModelProperties(modelType))
        {
            if (record.TryGetValue(name, out JToken? token))
            {
                property.SetValue(instance, ReadValue(token, property.PropertyType));
            }
        }
        return instance;
    }

    /// <summary>Maps one Odoo value onto a CLR type (false = empty, [id, "name"] = id, id lists, dates, selections).</summary>
    private static object? ReadValue(JToken token, Type type)
    {
        Type? nullableOf = Nullable.GetUnderlyingType(type);
        Type target = nullableOf ?? type;
        object? empty = type.IsValueType && nullableOf == null ? Activator.CreateInstance(type) : null;

        if (target == typeof(bool))
        {
            return token.Type == JTokenType.Boolean ? (bool)token : empty ?? false;
        }
        if (token.Type is JTokenType.Null or JTokenType.Undefined
            || (token.Type == JTokenType.Boolean && !(bool)token))
        {
            return empty;
        }
        if (target.IsArray && token is JArray list)
        {
            Type elementType = target.GetElementType()!;
            Array array = Array.CreateInstance(elementType, list.Count);
            for (int i = 0; i < list.Count; i++)
            {
                array.SetValue(ReadValue(list[i], elementType), i);
            }
            return array;
        }
        if (token is JArray many2one)
        {
            return many2one.Count > 0 ? ReadValue(many2one[0], type) : empty;
        }
        if (target == typeof(string))
        {
            return token.Type == JTokenType.String ? (string?)token : token.ToString(Formatting.None);
        }
        if (target.IsEnum)
        {
            return ReadEnum(token.ToString(), target) ?? empty;
        }
        if (target == typeof(DateTime))
        {
            if (token.Type == JTokenType.Date)
            {
                return (DateTime)token;
            }
            return DateTime.TryParseExact(token.ToString(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date)
                       ? date
                       : empty;
        }
        try
        {
            return token is JValue value && value.Value is IConvertible
                       ? Convert.ChangeType(value.Value, target, CultureInfo.InvariantCulture)
                       : token.ToObject(type);
        }
        catch (Exception exception) when (exception is FormatException or InvalidCastException or OverflowException or JsonException or ArgumentException)
        {
            return empty;
        }
    }

    /// <summary>The enum member whose [EnumMember] value, else name, equals key; null when none does.</summary>
    private static object? ReadEnum(string key, Type enumType)
    {
        foreach (FieldInfo field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            if (field.GetCustomAttribute<EnumMemberAttribute>()?.Value == key)
            {
                return field.GetValue(null);
            }
        }
        foreach (FieldInfo field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            if (field.Name == key)
            {
                return field.GetValue(null);
            }
        }
        return null;
    }
}
