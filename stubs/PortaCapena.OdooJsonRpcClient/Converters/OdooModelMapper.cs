// Part of the stand-in replacement of the PortaCapena.OdooJsonRpcClient package, written from this project's calls.
using System.Text;
using PortaCapena.OdooJsonRpcClient.Models;

namespace PortaCapena.OdooJsonRpcClient.Converters;

/// <summary>Writes the C# source of a model class (and its selection enums) from a fields_get answer.</summary>
public static class OdooModelMapper
{
    private const string ManyRemark = "This field has many to many relation, we generated property for all ids in this field.";

    /// <summary>[OdooTableName] class "{Pascal table}OdooModel" with one [JsonProperty] per field, then one enum per selection field.</summary>
    public static string GetDotNetModel(string odooModelName, Dictionary<string, OdooPropertyInfo> model, bool withSummaries)
    {
        string table = ToPascalCase(odooModelName);
        StringBuilder code = new StringBuilder();
        StringBuilder enums = new StringBuilder();

        code.AppendLine($"[OdooTableName(\"{odooModelName}\")]");
        code.AppendLine("[JsonConverter(typeof(OdooModelConverter))]");
        code.AppendLine($"public class {table}OdooModel : IOdooModel, IOdooAtributtesModel");
        code.AppendLine("{");
        foreach ((string field, OdooPropertyInfo info) in model)
        {
            string type = GetDotNetType(field, info, table);
            if (withSummaries)
            {
                code.AppendLine("    /// <summary>");
                code.AppendLine($"    /// {info.String}");
                code.AppendLine("    /// </summary>");
                if (info.Type is "one2many" or "many2many")
                {
                    code.AppendLine("    /// <remarks>");
                    code.AppendLine($"    /// {ManyRemark}");
                    code.AppendLine("    /// </remarks>");
                }
            }
            code.AppendLine($"    [JsonProperty(\"{field}\")]");
            code.AppendLine($"    public {type} {ToPascalCase(field)} {{ get; set; }}");
            code.AppendLine();
            if (info.Type == "selection")
            {
                AppendEnum(enums, type.TrimEnd('?'), info.Selection ?? Array.Empty<string[]>());
            }
        }
        code.AppendLine("}");
        return code.Append(enums).ToString();
    }

    /// <summary>The C# type of a field; value types are nullable unless the field is required. The id is a long.</summary>
    private static string GetDotNetType(string field, OdooPropertyInfo info, string pascalTable)
    {
        if (field == "id")
        {
            return "long";
        }
        string type = info.Type switch
        {
            "boolean"                 => "bool",
            "integer"                 => "int",
            "float" or "monetary"     => "double",
            "date" or "datetime"      => "DateTime",
            "many2one"                => "long",
            "one2many" or "many2many" => "long[]",
            "selection"               => $"{ToPascalCase(info.String)}{pascalTable}OdooEnum",
            _                         => "string"
        };
        return type is "string" or "long[]" || info.Required ? type : type + "?";
    }

    /// <summary>"stock.location" → StockLocation, "x_studio_field_Tl2Nn" → XStudioFieldTl2nn, "Location Type" → LocationType.</summary>
    private static string ToPascalCase(string name)
    {
        string[] words = name.Split(name.Where(c => !char.IsLetterOrDigit(c)).Distinct().ToArray(), StringSplitOptions.RemoveEmptyEntries);
        string pascal = string.Concat(words.Select(word => char.ToUpperInvariant(word[0]) + word.Substring(1).ToLowerInvariant()));
        return pascal.Length == 0 || char.IsDigit(pascal[0]) ? "_" + pascal : pascal;
    }

    private static void AppendEnum(StringBuilder enums, string name, string[][] selection)
    {
        enums.AppendLine();
        enums.AppendLine("[JsonConverter(typeof(StringEnumConverter))]");
        enums.AppendLine($"public enum {name}");
        enums.AppendLine("{");
        for (int i = 0; i < selection.Length; i++)
        {
            enums.AppendLine($"    [EnumMember(Value = \"{selection[i][0]}\")]");
            enums.AppendLine($"    {ToPascalCase(selection[i][1])} = {i + 1},");
        }
        enums.AppendLine("}");
    }
}
