/*
 * Reads and writes a flags enum T as JSON. ReadJson accepts null, a single name or number, or an
 * array of them, and combines array entries with bitwise OR. WriteJson writes the value back as an
 * array of member names.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System;
using System.Collections.Generic;

namespace SqlWeb.Data
{
	internal class FlagConverter<T> : JsonConverter where T : struct, IConvertible
	{
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // dynamic lets |= work on the generic enum at runtime. A JSON null leaves the zero
            // value.
            dynamic flags = default(T);
            if (reader.TokenType != JsonToken.Null)
            {
                if (reader.TokenType == JsonToken.StartArray)
                {
                    List<object> list = JToken.Load(reader).ToObject<List<object>>();
                    foreach (object flag in list)
                    {
                        T t;
                        // Parsing ignores case and accepts names or numeric text. An unrecognised
                        // entry throws rather than being skipped.
                        if (!Enum.TryParse<T>(flag.ToString(), true, out t))
                            throw new ArgumentException($"Unknown flag: {flag}");
                        flags |= t;
                    }
                }
                else
                {
                    JValue value = new JValue(reader.Value);
                    switch (reader.TokenType)
                    {
                        case JsonToken.String:
                        case JsonToken.Integer:
                            T t;
                            if (!Enum.TryParse<T>(value.ToString(), true, out t))
                                throw new ArgumentException($"Unknown flag: {value}");
                            flags = t;
                            break;
                        default:
                            // Floats, booleans, objects and other tokens are rejected here.
                            throw new JsonReaderException($"Unable to convert {reader.TokenType.ToString()} to {typeof(T).ToString()}");
                    }
                }
            }
            return flags;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            Type t = value.GetType();
            if (t == typeof(T) && t.IsEnum)
            {
                Type underlying = t.GetEnumUnderlyingType();
                Array theEnums = Enum.GetValues(t);
                dynamic sum = Convert.ChangeType(value, underlying);

                writer.WriteStartArray();
                foreach (dynamic e in theEnums)
                {
                    dynamic memberValue = Convert.ChangeType(e, underlying);
                    // Each member whose bits all remain in sum is written, and its bits are
                    // removed, so a composite member is not written again on top of its parts.
                    // With None=0, A=1, B=2, AB=3 and value 3: None is skipped, A is written (sum
                    // 2), B is written (sum 0), and AB no longer matches. A zero member is written
                    // only when the whole value is zero.
                    if ((sum & memberValue) == memberValue && (memberValue != 0 || sum == 0))
                    {
                        sum -= memberValue;
                        writer.WriteValue(Enum.GetName(t, e));
                    }
                }
                writer.WriteEndArray();
            }
        }

        #region Public properties

        public override bool CanRead
        {
            get
            {
                return true;
            }
        }

        public override bool CanWrite
        {
            get
            {
                return true;
            }
        }

        #endregion Public properties
		
		#region Public methods
		
		public override bool CanConvert(Type objectType)
		{
			return (objectType == typeof(T));
		}
		#endregion public methods
	}
}
