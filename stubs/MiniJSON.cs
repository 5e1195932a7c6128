// Stand-in for MiniJSON, the JSON reader plug-in, parsing with System.Text.Json; and for LitJSON,
// whose namespace alone the scripts import.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace MiniJSON
{
	public static class Json
	{
		/// <summary>An object becomes a Dictionary, an array a List, with strings, longs, doubles,
		/// bools and null inside; text that is not JSON gives null.</summary>
		public static object Deserialize(string json)
		{
			try
			{
				using JsonDocument document = JsonDocument.Parse(json);
				return Value(document.RootElement);
			}
			catch (JsonException)
			{
				return null;
			}
		}

		private static object Value(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.Object:
					return e.EnumerateObject().ToDictionary(p => p.Name, p => Value(p.Value));
				case JsonValueKind.Array:
					return e.EnumerateArray().Select(Value).ToList();
				case JsonValueKind.String:
					return e.GetString();
				case JsonValueKind.Number:
					return e.TryGetInt64(out long l) ? l : (object)e.GetDouble();
				case JsonValueKind.True:
					return true;
				case JsonValueKind.False:
					return false;
				default:
					return null;
			}
		}
	}
}

namespace LitJSON
{
}
