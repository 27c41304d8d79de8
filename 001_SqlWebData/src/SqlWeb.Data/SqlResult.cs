/*
 * Holds one deserialized service response: a status, column metadata and row arrays. The
 * constructor starts both lists empty.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace SqlWeb.Data
{
	internal class SqlResult
	{
		#region Public properties

		[JsonProperty("status")]
		public SqlStatus status;

		[JsonProperty("meta")]
		public List<SqlMeta> meta;
		
		[JsonProperty("data")]
		public List<object[]> data;
		
		#endregion Public properties
		
		#region Constructors
		
		public SqlResult() 
		{
			meta = new List<SqlMeta>();
			data = new List<object[]>();
		}
		#endregion constructors
	}
}
