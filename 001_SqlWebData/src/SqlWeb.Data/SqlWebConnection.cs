/*
 * Holds the connection string and the single RestClient that commands use. Open takes the Data
 * Source as the client's base address and marks the connection open, while Close only resets the
 * state. Each command reads Database afresh, so ChangeDatabase takes effect on the next execution.
 */
using RestSharp;
using RestSharp.Serializers.NewtonsoftJson;

using System;
using System.Data;
using System.Data.Common;

namespace SqlWeb.Data
{
    public class SqlWebConnection : DbConnection
    {
       private RestClient _client;
       private SqlWebConnectionStringBuilder _builder;
	   private ConnectionState _state;
       
	    public SqlWebConnection(string connectionString): this()
        {
            this.ConnectionString = connectionString;
        }
        public SqlWebConnection()
        {
            _builder = new SqlWebConnectionStringBuilder();
            _client = new RestClient();
            // The built-in handlers are removed so that responses are deserialized by
            // Newtonsoft.Json, which honours the JsonProperty names on the result types.
            _client.ClearHandlers();
            _client.UseNewtonsoftJson();
            _state = ConnectionState.Closed; 
        }

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			return new SqlWebTransaction(this, isolationLevel);
		}

		public override void ChangeDatabase(string databaseName)
		{
			_builder["Database"] = databaseName;
		}

		public override void Close()
		{
			if (_state == ConnectionState.Open)
			{
				_state = ConnectionState.Closed;
			}
		}

		public override string ConnectionString
		{
			get 
			{
				return _builder.ConnectionString; 
			}
			set 
			{ 			
				_builder.ConnectionString = value; 
			}
		}

		protected override DbCommand CreateDbCommand()
		{
			return new SqlWebCommand(string.Empty, this);
		}

		public override string DataSource
		{
			get 
			{ 
				return Convert.ToString(_builder["Data Source"]); 
			}
		}

		public override string Database
		{
			get 
			{ 
				return Convert.ToString(_builder["Database"]);
			}
		}

		public override void Open()
		{
			if (_state == ConnectionState.Closed)
			{
				// Data Source must be an absolute URI. Otherwise the Uri constructor throws and
				// the state stays Closed.
				_client.BaseUrl = new Uri(DataSource);
				_state = ConnectionState.Open;
			}
		}

		public override string ServerVersion
		{
			get { return string.Empty; }
		}

		public override System.Data.ConnectionState State
		{
			get { return _state; }
		}

		internal RestClient Client
		{
			get { return _client; }
	    }
	}
}
