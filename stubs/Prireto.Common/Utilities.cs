// Stand-in for the maker's shared library Prireto.Common (not available): string, date, file and conversion helpers.
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Prireto.Common.Core.Extensions
{
    public static class StringExtensions
    {
        public static string OrEmpty(this string? value) => value ?? string.Empty;

        /// <summary>A masked form for logging; never the clear text.</summary>
        public static string Scramble(this string? value) => string.IsNullOrEmpty(value) ? string.Empty : "********";

        public static IList<string> SplitByDelimiter(this string value, string delimiter) => value.Split(delimiter).ToList();

        public static bool IsIntegerString(this string value) => int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out _);

        public static int ToInteger(this string value, int defaultValue = 0) =>
            int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int result) ? result : defaultValue;

        public static long ToLong(this string value, long defaultValue = 0) =>
            long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out long result) ? result : defaultValue;
    }

    public static class DateTimeExtensions
    {
        public static string ToISODateTimeString(this DateTime value) => value.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
    }
}

namespace Prireto.Common.Core.Utils
{
    public static class FileHelper
    {
        /// <summary>True when the path holds no invalid path characters (directory separators are allowed).</summary>
        public static bool IsValidFilename(string path) => path.IndexOfAny(Path.GetInvalidPathChars()) < 0;

        public static string EnsureTrailingDelimiter(string path) =>
            path.EndsWith(Path.DirectorySeparatorChar) ? path : path + Path.DirectorySeparatorChar;

        public static void EnsureDirectoryExists(string path) => Directory.CreateDirectory(path);

        public static void CreateFile(string filename, string content) => File.WriteAllText(filename, content);
    }

    public static class TypeConverter
    {
        /// <summary>Parses an ISO basic date (yyyyMMdd).</summary>
        public static DateTime? ISOStringToNullableDate(string value) =>
            DateTime.ParseExact(value, "yyyyMMdd", CultureInfo.InvariantCulture);
    }
}

namespace Prireto.Common.Core.Converters
{
    /// <summary>Reads an Odoo many2one into a long?: false or null gives null, [id, "name"] gives id.</summary>
    public class NullableLongConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => objectType == typeof(long?);

        public override object? ReadJson(JsonReader reader, Type objectType, object? existingValue, JsonSerializer serializer)
        {
            JToken token = JToken.Load(reader);
            if (token.Type == JTokenType.Array)
            {
                token = token.First ?? JValue.CreateNull();
            }
            return token.Type == JTokenType.Integer ? token.Value<long>() : null;
        }

        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer) => writer.WriteValue((long?)value);
    }
}
