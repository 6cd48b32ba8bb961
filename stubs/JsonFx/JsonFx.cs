// Stand-in for JsonFx: hands reading and writing on to System.Text.Json.
using System.IO;
using System.Text.Json;

namespace JsonFx.Json
{
	public static class JsonReader
	{
		public static T Deserialize<T>(string json) => JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
	}

	public class JsonWriterSettings { public bool PrettyPrint; }

	public class JsonDataWriter
	{
		readonly JsonWriterSettings settings;
		public JsonDataWriter(JsonWriterSettings settings) { this.settings = settings; }
		public void Serialize(TextWriter writer, object data) =>
			writer.Write(JsonSerializer.Serialize<object>(data, new JsonSerializerOptions { IncludeFields = true, WriteIndented = settings.PrettyPrint }));
	}
}
