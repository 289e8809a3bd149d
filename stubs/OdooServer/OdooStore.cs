// Stand-in Odoo server (Odoo can't run here), for this project's tests and example: in-memory records and domains.
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OdooServer;

/// <summary>Records per model, kept in memory; every public method takes the one lock.</summary>
internal sealed class OdooStore
{
    private readonly object _lock = new();
    private readonly Dictionary<string, SortedDictionary<int, JObject>> _models = [];
    private readonly Dictionary<string, int> _lastIds = [];

    private static string Now() => DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

    public JArray SearchRead(string model, JArray domain, JArray? fields, int offset, int limit)
    {
        lock (_lock)
        {
            // A model with no created record reads as an empty list, and Create accepts any model
            // name, while Odoo raises KeyError for a model it does not have.
            if (!_models.TryGetValue(model, out var records)) return [];
            bool namesActive = domain.OfType<JArray>().Any(leaf => leaf.Count > 0 && (string?)leaf[0] == "active");
            var found = records.Values
                .Where(r => namesActive || r["active"]?.Type != JTokenType.Boolean || (bool)r["active"]!)
                .Where(r => Matches(r, domain))
                .Skip(Math.Max(offset, 0));
            if (limit > 0) found = found.Take(limit);
            return new JArray(found.Select(r => Project(Computed(model, r), fields)));
        }
    }

    public int Create(string model, JObject vals)
    {
        lock (_lock)
        {
            if (!_models.TryGetValue(model, out var records)) _models[model] = records = [];
            int id = _lastIds[model] = _lastIds.GetValueOrDefault(model) + 1;
            string now = Now();
            var record = new JObject { ["id"] = id, ["create_date"] = now, ["write_date"] = now, ["active"] = true };
            Apply(record, vals);
            records[id] = record;
            return id;
        }
    }

    public bool Write(string model, List<int> ids, JObject vals)
    {
        lock (_lock)
        {
            var records = Existing(model, ids);
            foreach (var record in records)
            {
                record["write_date"] = Now();
                Apply(record, vals);
            }
            return true;
        }
    }

    public bool Unlink(string model, List<int> ids)
    {
        lock (_lock)
        {
            Existing(model, ids);
            foreach (int id in ids) _models[model].Remove(id);
            return true;
        }
    }

    // fields_get of a model held here: each stored field with a type worked out from its values and a label from its name.
    public JObject FieldsGet(string model)
    {
        lock (_lock)
        {
            if (!_models.TryGetValue(model, out var records)) throw new OdooRpcException("builtins.KeyError", $"Model '{model}' does not exist");
            var fields = new JObject();
            foreach (var name in records.Values.SelectMany(r => r.Properties().Select(p => p.Name)).Distinct())
            {
                var values = records.Values.Select(r => r[name]).Where(v => v != null).ToList();
                // Types are guessed from stored values and required is always false; Odoo's
                // fields_get lists the model's declared fields, set or not, with their real types
                // and required flags, even when there are no records.
                fields[name] = new JObject { ["type"] = FieldType(name, values!), ["string"] = Label(name), ["required"] = false };
            }
            return fields;
        }
    }

    // One kind for all set values; integers mixed with floats are float, other mixes char; only false/null values: boolean if any is false.
    private static string FieldType(string name, List<JToken> values)
    {
        var kinds = values.Where(v => !IsUnset(v) || v is JArray).Select(v => Kind(name, v)).Distinct().ToList();
        if (kinds.Count == 0) return values.Any(v => v.Type == JTokenType.Boolean) ? "boolean" : "char";
        if (kinds.Count == 1) return kinds[0];
        return kinds.All(k => k is "integer" or "float") ? "float" : "char";
    }

    private static string Kind(string name, JToken v) => v.Type switch
    {
        JTokenType.Boolean => "boolean",
        JTokenType.Integer => name.EndsWith("_id") ? "many2one" : "integer",
        JTokenType.Float => "float",
        JTokenType.Array => "many2many",
        JTokenType.String when DateTime.TryParseExact((string?)v, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out _) => "datetime",
        JTokenType.String when DateTime.TryParseExact((string?)v, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _) => "date",
        _ => "char",
    };

    // Odoo's default label: "partner_id" → "Partner", "tag_ids" → "Tag", "x_plm_stage" → "X Plm Stage".
    private static string Label(string name) =>
        CultureInfo.InvariantCulture.TextInfo.ToTitleCase((name.EndsWith("_ids") ? name[..^4] : name.EndsWith("_id") ? name[..^3] : name).Replace('_', ' ').Trim());

    private List<JObject> Existing(string model, List<int> ids)
    {
        _models.TryGetValue(model, out var records);
        var missing = ids.Where(id => records == null || !records.ContainsKey(id)).Distinct().ToList();
        if (missing.Count > 0)
            throw new OdooRpcException("odoo.exceptions.MissingError",
                $"Record does not exist or has been deleted. (Record: {model}({string.Join("", missing.Select(i => i + ","))}))");
        return ids.Distinct().Select(id => records![id]).ToList();
    }

    private static void Apply(JObject record, JObject vals)
    {
        foreach (var (key, value) in vals)
        {
            if (key is "id" or "__last_update") continue;
            record[key] = Normalize(value);
        }
    }

    // x2many: [[6, 0, ids]] is stored as the plain id list; everything else is stored as given.
    private static JToken Normalize(JToken? value)
    {
        if (value is JArray { Count: > 0 } list && list.All(c => c is JArray { Count: 3 } cmd && cmd[0].Type == JTokenType.Integer && (int)cmd[0] == 6 && cmd[2] is JArray))
            return new JArray(((JArray)list.Last()[2]!).Select(t => t.DeepClone()));
        return value?.DeepClone() ?? JValue.CreateNull();
    }

    // Computed fields, as Odoo has them: a stock.quant's available_quantity is its quantity less its reserved_quantity.
    private static JObject Computed(string model, JObject record)
    {
        if (model != "stock.quant") return record;
        var result = (JObject)record.DeepClone();
        result["available_quantity"] = Quantity(record["quantity"]) - Quantity(record["reserved_quantity"]);
        return result;
    }

    private static decimal Quantity(JToken? v) => IsUnset(v) ? 0 : Number(v!) ?? 0;

    private static JObject Project(JObject record, JArray? fields)
    {
        var names = fields is { Count: > 0 }
            ? fields.Select(f => (string)f!).Where(f => f != "id")
            : record.Properties().Select(p => p.Name).Where(f => f != "id").Append("display_name").Distinct();
        var result = new JObject { ["id"] = record["id"]!.DeepClone() };
        foreach (string name in names)
        {
            var value = record[name];
            if (name == "display_name" && IsUnset(value)) value = record["name"];
            result[name] = IsUnset(value) && value is not JArray ? false : value!.DeepClone();
        }
        return result;
    }

    // Prefix notation: '&' takes the next two terms; leaves left over are ANDed.
    private static bool Matches(JObject record, JArray domain)
    {
        int pos = 0;
        bool all = true;
        while (pos < domain.Count) all &= Term(record, domain, ref pos);
        return all;
    }

    private static bool Term(JObject record, JArray domain, ref int pos)
    {
        if (pos >= domain.Count) throw new OdooRpcException("builtins.ValueError", $"Invalid domain: {domain.ToString(Formatting.None)}");
        var term = domain[pos++];
        // Only the '&' prefix operator is known; Odoo's '|' and '!' reach the leaf check below and
        // raise ValueError here.
        if (term.Type == JTokenType.String && (string?)term == "&")
        {
            bool left = Term(record, domain, ref pos);
            bool right = Term(record, domain, ref pos);
            return left && right;
        }
        if (term is not JArray { Count: 3 } leaf || leaf[0].Type != JTokenType.String || leaf[1].Type != JTokenType.String)
            throw new OdooRpcException("builtins.ValueError", $"Invalid domain term: {term.ToString(Formatting.None)}");
        var stored = record[(string)leaf[0]!];
        // Only '=' and 'like' are compared; Odoo's other operators, such as '!=', 'in' or 'ilike',
        // raise ValueError here.
        return (string)leaf[1]! switch
        {
            "=" => AreEqual(stored, leaf[2]),
            "like" => IsUnset(leaf[2]) ? IsUnset(stored) : !IsUnset(stored) && Text(stored!).Contains(leaf[2].ToString(), StringComparison.Ordinal),
            var op => throw new OdooRpcException("builtins.ValueError", $"Invalid operator: '{op}'"),
        };
    }

    private static bool IsUnset(JToken? v) =>
        v == null || v.Type == JTokenType.Null || (v.Type == JTokenType.Boolean && !(bool)v) || v is JArray { Count: 0 };

    private static bool IsMany2One(JToken v) => v is JArray { Count: 2 } a && a[0].Type == JTokenType.Integer && a[1].Type == JTokenType.String;

    // Text of a stored value for 'like': a many2one compares by its name.
    private static string Text(JToken v) => IsMany2One(v) ? v[1]!.ToString() : v.ToString();

    private static bool AreEqual(JToken? stored, JToken wanted)
    {
        if (IsUnset(wanted) || IsUnset(stored)) return IsUnset(wanted) && IsUnset(stored);
        if (IsMany2One(stored!)) return ScalarEqual(stored![0]!, wanted);
        if (stored is JArray ids) return ids.Any(id => ScalarEqual(id, wanted)); // x2many contains
        return ScalarEqual(stored!, wanted);
    }

    private static bool ScalarEqual(JToken a, JToken b)
    {
        if (a.Type == JTokenType.Boolean || b.Type == JTokenType.Boolean) return a.Type == b.Type && (bool)a == (bool)b;
        if (a.Type == JTokenType.String && b.Type == JTokenType.String) return (string?)a == (string?)b;
        return Number(a) is decimal x && Number(b) is decimal y ? x == y : a.ToString() == b.ToString();
    }

    private static decimal? Number(JToken t) =>
        t.Type is JTokenType.Integer or JTokenType.Float or JTokenType.String
        && decimal.TryParse(((JValue)t).ToString(CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : null;
}
