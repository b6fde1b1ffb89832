using System;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Glad.Api.Models
{
	/// <summary>
	/// Reads an object whose concrete type is named by a discriminator field: the instance comes
	/// from the create function and is then filled from the same JSON. Writing is left to the
	/// default serializer.
	/// </summary>
	public class JsonVirtualConverter<T> : JsonConverter
	{
		readonly string _Field;
		readonly Func<string, T> _Create;

		public JsonVirtualConverter(string field, Func<string, T> create)
		{
			_Field = field;
			_Create = create;
		}

		public override bool CanWrite
		{
			get { return false; }
		}

		/// <summary>
		/// Also true for subclasses of T, so properties typed as a subclass are read here too.
		/// </summary>
		public override bool CanConvert(Type objectType)
		{
			return typeof(T).IsAssignableFrom(objectType);
		}

		public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
		{
			if (reader.TokenType == JsonToken.Null)
				return null;

			var jObject = JObject.Load(reader);
			// The discriminator is matched without regard to case.
			var discriminator = jObject.GetValue(_Field, StringComparison.OrdinalIgnoreCase);
			if (discriminator == null)
				throw new JsonSerializationException("Missing \"" + _Field + "\" for " + objectType);

			object instance = _Create((string)discriminator);
			if (!objectType.IsInstanceOfType(instance))
				throw new JsonSerializationException("\"" + (string)discriminator + "\" is not a " + objectType);

			// Get-only members such as Renderer and Type are skipped while populating.
			serializer.Populate(jObject.CreateReader(), instance);
			return instance;
		}

		public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
		{
			throw new NotSupportedException();
		}
	}
}
