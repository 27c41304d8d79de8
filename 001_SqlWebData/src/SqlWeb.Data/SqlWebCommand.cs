/*
 * Runs a command against the web service through its connection. Each execution builds a JSON POST
 * body of database name, query text and parameter values, and sends it with the connection's
 * RestClient. Transport failures, non-200 replies and a nonzero errno become exceptions; otherwise
 * the SqlResult goes to a data reader, a row count or a scalar. The connection must be opened
 * first, because Open is what sets the client's base address.
 */
using Newtonsoft.Json;

using RestSharp;
using RestSharp.Extensions;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Net;

namespace SqlWeb.Data
{
    public class SqlWebCommand : DbCommand
    {
		#region private fields
		
		private SqlWebConnection _connection;
		private SqlWebParameterCollection _parameters;
		
		#endregion private fields
		
		#region Public constructor
		
		public SqlWebCommand(string cmdText, SqlWebConnection connection) : this()
		{
			this.CommandText = cmdText;
			_connection = connection;
		}
		
		public SqlWebCommand() : base()
		{
			_parameters = new SqlWebParameterCollection();
		}
		#endregion Public constructor
		
		#region Method overrides
		
		public override void Cancel()
		{
			throw new NotSupportedException();
		}
		
		#endregion Method overrides
		
		#region Public properties
		
		public override string CommandText {get; set;}
		public override int CommandTimeout {get; set;}
		public override CommandType CommandType {get; set;}
		public override UpdateRowSource UpdatedRowSource {get; set;} 
		
		#endregion Public properties
		
		#region Non-Public methods
		
		protected override DbParameter CreateDbParameter()
		{
			return new SqlWebParameter();
		}
		#endregion Non-Public methods
		
		#region Protected properties
		
		protected override DbConnection DbConnection
		{
			get { return _connection;}
			set { _connection = (SqlWebConnection)value; }
		}
		
		protected override DbParameterCollection DbParameterCollection
		{
			get { return _parameters; }
		}

		protected override DbTransaction DbTransaction { get; set; }
		
		public override bool DesignTimeVisible
		{
			get { return false; }
			set { }
		}
		
		#endregion Protected properties
		
		#region Private methods

		private IRestResponse<SqlResult> GetResponse()
		{
			RestClient client = _connection.Client;

            RestRequest request = new RestRequest(Method.POST);
            // Lets the request send the process's default credentials when the server asks for
            // authentication.
            request.UseDefaultCredentials = true;

            // TableDirect treats CommandText as a table name: backticks in it are doubled and the
            // whole name is wrapped in backticks, so my`t gives Select * From `my``t`.
            string cmdText = (CommandType == CommandType.TableDirect) ? string.Format("Select * From `{0}`", this.CommandText.Replace("`", "``")) : this.CommandText;

            Dictionary<string, object> parameters = new Dictionary<string, object>();
            foreach (DbParameter parameter in this.Parameters)
            {
                // Parameter names become keys of the JSON object, so two parameters with the same
                // name make Add throw.
                parameters.Add(parameter.ParameterName, parameter.Value);
            }

            PostData postData = new PostData
            {
                Database = _connection.Database,
                Query = cmdText,
                Parameters = parameters
            };

            request.AddJsonBody(postData);

			IRestResponse<SqlResult> response = client.Execute<SqlResult>(request);

			// ResponseStatus covers the transport outcome, such as a timeout or an aborted
			// connection. HTTP error codes are checked separately through StatusCode.
			if (response.ResponseStatus != ResponseStatus.Completed)
            {
                throw response.ResponseStatus.ToWebException();
            }

			if (response.StatusCode != HttpStatusCode.OK)
			{
				throw new WebException(response.StatusDescription, WebExceptionStatus.ProtocolError);
			}
			
			return response;
		}
		
		private SqlResult GetResponseData()
		{
			SqlResult result = GetResponse().Data;
            SqlStatus status = result.status;

            // A nonzero errno in the response body becomes a SqlWebException carrying the server's
            // message and code.
            if (status.errno != 0)
			{
				throw new SqlWebException(status.error, status.errno);
			}
			return result;
		}
		#endregion Private methods
		
		#region Protected methods
		
		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			return new SqlWebDataReader(GetResponseData());
		}
		#endregion Protected methods
		
		#region Public methods
		
		public override int ExecuteNonQuery()
		{
			// Gives the number of row arrays the service returned in the response.
			return GetResponseData().data.Count;
		}
		
		public override object ExecuteScalar()
		{
			SqlResult result = GetResponseData();
			List<object[]> data = result.data;
			object value = null;
			// With no rows the result is null rather than DBNull. Otherwise the first cell is
			// converted using the first column's native type.
			if (data.Count > 0)
			{
                SqlMeta meta = result.meta[0];
				value = DataConverter.UnescapeValue(data[0][0], meta.native_type);
			}
			return value;
		}
		
		public override void Prepare()
		{ /* We do not support this now*/
			
		}
		#endregion Public methods
		
		#region Nested types
		
		private class PostData
		{
			[JsonProperty("database")]
			public string Database { get; set; }
			
			[JsonProperty("query")]
			public string Query { get; set; }
			
			[JsonProperty("parameters")]
			public Dictionary<string, object> Parameters { get; set; }
		}
		#endregion Nested types
    }
}
