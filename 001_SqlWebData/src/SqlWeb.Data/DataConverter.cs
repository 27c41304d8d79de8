/*
 * Converts values between the web service's JSON form and .NET types. UnescapeValue turns a raw
 * cell into a CLR value by its column's native type name, and uses HexToBytes for binary columns.
 * EscapeValue works the other way: it renders a CLR value as literal text, choosing quoting,
 * escaping or hex encoding by the value's runtime type. EscapeString and BytesToHex are its
 * helpers for strings, byte arrays and GUIDs.
 */
using System;
using System.Text;
using System.Globalization;

namespace SqlWeb.Data
{
    internal static class DataConverter
    {
        #region Public methods

        public static object UnescapeValue(object value, string type)
        {
            // A null cell becomes DBNull.Value so callers see a database null. Type names match
            // case-sensitively, and an unlisted name returns the value unchanged.
            if (value != null)
                switch (type)
                {
                    case "BIT":
                        return Convert.ToBoolean(value);
                    case "SHORT":
                        return Convert.ToInt32(value);
                    case "LONG":
                        return Convert.ToInt64(value);
                    case "FLOAT":
                        return Convert.ToSingle(value);
                    case "DOUBLE":
                        return Convert.ToDouble(value);
                    case "BLOB":
                        // Binary cells arrive as hex text, so "0ABC" becomes the bytes 0x0A, 0xBC.
                        return HexToBytes(Convert.ToString(value));
                    case "VAR_STRING":
                        return Convert.ToString(value);
                    case "DATETIME":
                        return Convert.ToDateTime(value);
                    case "NUMERIC":
                    case "DECIMAL":
                    case "NEWDECIMAL":
                        return Convert.ToDecimal(value);
                    default:
                        return value ;
                }
            
            return DBNull.Value;
        }

        public static string EscapeValue(object oValue )
        {
            string sPrefix = string.Empty;
            string sPostFix = string.Empty;
            string sValue = string.Empty;

            // Dispatch is on the short runtime type name. A bool gives yes or no without quotes,
            // and a DateTime gives single-quoted yyyy-MM-dd HH:mm:ss text. Numbers use the
            // invariant culture, so the decimal separator is a dot whatever the thread's culture.
            switch (oValue.GetType().Name)
            {
                case "String":
                    sPrefix = sPostFix = "\"";
                    sValue = EscapeString((string)oValue);
                    break;
                case "Boolean":
                    if (oValue.Equals(true))
                        sValue = "yes";
                    else
                        sValue = "no";
                    break;
				case "DateTime":
                    sPrefix = sPostFix = "'";
                    sValue = ((DateTime)oValue).ToString("yyyy-MM-dd HH\\:mm\\:ss", CultureInfo.InvariantCulture);
                    break;
                case "Byte[]":
                    sPrefix = "x'";
                    sPostFix = "'";
                    sValue = BytesToHex((byte[])oValue);
                    break;
                case "Guid":
                    sPrefix = "x'";
                    sPostFix = "'";
                    // ToByteArray puts the first three groups in little-endian order, so this hex
                    // differs from the Guid's printed digits.
                    sValue = BytesToHex(((Guid)oValue).ToByteArray());
                    break;
                case "Double":
                    sValue = ((double)oValue).ToString(CultureInfo.InvariantCulture);
                    break;
                case "Single":
                    sValue = ((float)oValue).ToString(CultureInfo.InvariantCulture);
                    break;
                case "Decimal":
                    sValue = ((decimal)oValue).ToString(CultureInfo.InvariantCulture);
                    break;
                default:
					sValue = oValue.ToString();
                    break;
            }

            return sPrefix + sValue + sPostFix;
        }

        #endregion Public methods

        #region Helper methods
		
		public static string EscapeString(string s)
		{
			var sb = new StringBuilder();
			foreach (var c in s)
			{
				// Printable ASCII from space to tilde passes through, except the four characters
				// the switch below escapes. Control characters and non-ASCII characters are
				// escaped.
				if ((c > 31 && c < 127) && c != '?' && c != '\\' && c != '\'' && c != '\"')
				{
					sb.Append(c);
				}
				else
				{
					switch (c)
					{
						case '\a':
							sb.Append(@"\a");
							break;
						case '\b':
							sb.Append(@"\b");
							break;
						case '\f':
							sb.Append(@"\f");
							break;
						case '\n':
							sb.Append(@"\n");
							break;
						case '\r':
							sb.Append(@"\r");
							break;
						case '\t':
							sb.Append(@"\t");
							break;
						case '\v':
							sb.Append(@"\v");
							break;
						case '\\':
							sb.Append(@"\\");
							break;
						case '\"':
							sb.Append(@"\""");
							break;
						case '\'':
							sb.Append(@"\'");
							break;
						case '?':
							sb.Append(@"\?");
							break;
						default:
							sb.Append(String.Format(@"\u{0:X4}", (int)c));
							break;
					}
				}
			}
			return sb.ToString();
		}
		
        public static byte[] HexToBytes(string s)
        {
            // An odd-length string gets a leading zero so the digits pair up: "ABC" becomes
            // "0ABC".
            if (s.Length % 2 != 0)
			{
				s = $"0{s}";
			}
			
			byte b = 0;
			byte[] bytes = new byte[s.Length / 2];
			for (int i = 0; i < s.Length; i++)
			{
				var c = s[i];
				// b gathers two hex digits at a time, and after each odd index it holds a full
				// byte and is reset. For "0ABC" it goes 0, then stores 0x0A, then 11, then stores
				// 11*16+12 = 0xBC.
				b *= 16;
				if (c >= '0' && c <= '9')
				{
					b += (byte)(c - '0');
				}
				else if (c >= 'A' && c <= 'F')
				{
					b += (byte)((c - 'A') + 10);
				}
				else if (c >= 'a' && c <= 'f')
				{
					b += (byte)((c - 'a') + 10);
				}
				if (i % 2 == 1)
				{
					bytes[i / 2] = b;
					b = 0;
				}
			}
			return bytes;
        }

		public static string BytesToHex(byte[] bytes)
		{
			var c = new char[bytes.Length * 2];
			for (int i=0; i < bytes.Length; i++)
			{
				byte val = (byte)(bytes[i] >> 4);
				// Adding 0x37 maps 10 to 15 onto 'A' to 'F', and adding 0x30 maps 0 to 9 onto the
				// digits. The output is therefore upper case, so 0x3F gives "3F".
				c[i*2] = (char)(val > 9 ? val + 0x37 : val + 0x30);
				
				val = (byte)(bytes[i] & 0x0F);
				c[i*2+1] = (char)(val > 9 ? val + 0x37 : val + 0x30);
				
			}
			return new string(c);
		}
        #endregion Helper methods
    }
}
