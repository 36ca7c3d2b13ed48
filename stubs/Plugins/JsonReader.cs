// Stands in for the JSON reader bundled with the path-finding package (Pathfinding.Serialization.JsonFx); it hands on to System.Text.Json.
using System;
using System.Text.Json;

namespace Pathfinding.Serialization.JsonFx
{
    public class JsonReader
    {
        private static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions
        {
            IncludeFields = true,
            AllowTrailingCommas = true,
            ReadCommentHandling = JsonCommentHandling.Skip
        };

        public static object Deserialize(string value, Type type)
        {
            try
            {
                // System.Text.Json parses here instead of the package's own reader; only its
                // JsonException becomes JsonDeserializationException.
                return JsonSerializer.Deserialize(value, type, s_Options);
            }
            catch (JsonException ex)
            {
                throw new JsonDeserializationException(ex.Message, ex);
            }
        }
    }

    public class JsonDeserializationException : Exception
    {
        public JsonDeserializationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
