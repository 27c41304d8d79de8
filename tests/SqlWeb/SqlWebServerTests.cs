/*
 * Runs the ADO.NET connection, command, reader and factory classes against a live SqlWeb endpoint
 * using MySQL-style SQL. Each test opens its own connection, drops and recreates the tables it
 * needs, and passes values as named parameters written as :name in the SQL text. Assertions cover
 * connection state changes, the CLR type the reader maps each column type to, schema-table flags,
 * scalar and table-direct commands, and how server and network failures surface.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Net;
using SqlWeb.Data;
using Xunit;

namespace Tests.SqlWeb
{
    // Runs against the SqlWeb endpoint named by SQLWEB_URL and SQLWEB_DATABASE
    // (by default the stand-in that stubs/sqlweb-server/start.sh starts on this machine).
    public class SqlWebServerTests
    {
        /// <summary>
        /// Environment variables override the local default endpoint and database.
        /// </summary>
        private static readonly string Url = Environment.GetEnvironmentVariable("SQLWEB_URL") ?? "http://localhost:8089/";
        private static readonly string Database = Environment.GetEnvironmentVariable("SQLWEB_DATABASE") ?? "sqlweb";
        /// <summary>
        /// The endpoint goes in Data Source and the database name in Database.
        /// </summary>
        private static readonly string ConnectionString = $"Data Source={Url};Database={Database}";

        /// <summary>
        /// Returns an already opened connection, which the caller disposes.
        /// </summary>
        private static SqlWebConnection Open()
        {
            var connection = new SqlWebConnection(ConnectionString);
            connection.Open();
            return connection;
        }

        private static DbCommand Command(DbConnection connection, string text, params (string Name, object Value)[] parameters)
        {
            var command = connection.CreateCommand();
            command.CommandText = text;
            foreach (var (name, value) in parameters)
            {
                // Each tuple becomes a SqlWebParameter whose name matches a :name placeholder in
                // the text.
                command.Parameters.Add(new SqlWebParameter(name, value));
            }
            return command;
        }

        private static void Execute(DbConnection connection, params string[] statements)
        {
            foreach (var statement in statements)
            {
                // Statements run in the given order as separate commands, so a DROP completes
                // before the CREATE that follows it.
                Command(connection, statement).ExecuteNonQuery();
            }
        }

        [Fact]
        public void ConnectionOpensChangesDatabaseAndCloses()
        {
            var connection = new SqlWebConnection(ConnectionString);
            Assert.Equal(ConnectionState.Closed, connection.State);
            connection.Open();
            Assert.Equal(ConnectionState.Open, connection.State);
            // SELECT DATABASE() asks the server which database the connection is using.
            Assert.Equal(Database, Command(connection, "SELECT DATABASE()").ExecuteScalar());

            // ChangeDatabase updates both the connection property and what the server reports for
            // later commands.
            connection.ChangeDatabase("information_schema");
            Assert.Equal("information_schema", connection.Database);
            Assert.Equal("information_schema", Command(connection, "SELECT DATABASE()").ExecuteScalar());

            connection.Close();
            Assert.Equal(ConnectionState.Closed, connection.State);

            // Without a Data Source, Open throws ArgumentException.
            Assert.Throws<ArgumentException>(() => new SqlWebConnection($"Database={Database}").Open());
        }

        [Fact]
        public void ReaderReturnsEachConvertedType()
        {
            using (var connection = Open())
            {
                // The table is recreated on each run, so the single inserted row is the only one
                // read back.
                Execute(connection, "DROP TABLE IF EXISTS test_types",
                    "CREATE TABLE test_types (bt BIT(1), s SMALLINT, l INT, f FLOAT, d DOUBLE, m DECIMAL(8,2), v VARCHAR(20), dt DATETIME, b BLOB, n VARCHAR(5))");
                // The BIT and BLOB values are inline literals, and the null column receives
                // DBNull.Value through a parameter.
                Command(connection, "INSERT INTO test_types VALUES (b'1', :s, :l, :f, :d, :m, :v, :dt, X'00FF10', :n)",
                    ("s", (short)-3), ("l", -5), ("f", 1.5f), ("d", 2.25), ("m", 12.34m), ("v", "hello"),
                    ("dt", new DateTime(2024, 1, 2, 3, 4, 5)), ("n", DBNull.Value)).ExecuteNonQuery();

                using (var reader = Command(connection, "SELECT * FROM test_types").ExecuteReader())
                {
                    // INT is reported as long, so GetFieldType(2) is typeof(long) and the indexer
                    // yields -5L, while GetInt32 still returns -5.
                    var expected = new[] { typeof(bool), typeof(short), typeof(long), typeof(float), typeof(double), typeof(decimal), typeof(string), typeof(DateTime), typeof(byte[]), typeof(string) };
                    for (int i = 0; i < expected.Length; i++)
                    {
                        Assert.Equal(expected[i], reader.GetFieldType(i));
                    }
                    // GetOrdinal ignores case, so V finds column v at 6. An unknown name throws
                    // IndexOutOfRangeException.
                    Assert.Equal(6, reader.GetOrdinal("V"));
                    Assert.Throws<IndexOutOfRangeException>(() => reader.GetOrdinal("missing"));

                    Assert.True(reader.Read());
                    Assert.True(reader.GetBoolean(0));
                    Assert.Equal(-3, reader.GetInt16(1));
                    Assert.Equal(-5, reader.GetInt32(2));
                    Assert.Equal(-5L, reader["l"]);
                    Assert.Equal(1.5f, reader.GetFloat(3));
                    Assert.Equal(2.25, reader.GetDouble(4));
                    Assert.Equal(12.34m, reader.GetDecimal(5));
                    Assert.Equal("hello", reader.GetString(reader.GetOrdinal("v")));
                    Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), reader.GetDateTime(7));
                    // The BLOB comes back as the three bytes 00, FF, 10.
                    Assert.Equal(new byte[] { 0, 255, 16 }, reader.GetValue(8));
                    // The NULL column reads as DBNull.Value and IsDBNull is true. The BLOB column
                    // is not null.
                    Assert.True(reader.IsDBNull(9));
                    Assert.Equal(DBNull.Value, reader[9]);
                    Assert.False(reader.IsDBNull(8));

                    var values = new object[10];
                    // GetValues fills all ten slots and returns that count. Only one row exists,
                    // so the next Read is false.
                    Assert.Equal(10, reader.GetValues(values));
                    Assert.Equal(new byte[] { 0, 255, 16 }, values[8]);
                    Assert.Equal(-5L, values[2]);
                    Assert.False(reader.Read());
                }

                var table = new DataTable();
                // DataTable.Load consumes the whole result through the reader and keeps the byte
                // array and DBNull values.
                table.Load(Command(connection, "SELECT * FROM test_types").ExecuteReader());
                Assert.Single(table.Rows);
                Assert.Equal(new byte[] { 0, 255, 16 }, table.Rows[0]["b"]);
                Assert.Equal(DBNull.Value, table.Rows[0]["n"]);
            }
        }

        [Fact]
        public void ScalarNonQueryAndTableDirect()
        {
            using (var connection = Open())
            {
                Execute(connection, "DROP TABLE IF EXISTS test_scalar", "CREATE TABLE test_scalar (id INT, name VARCHAR(20))");
                Command(connection, "INSERT INTO test_scalar VALUES (:id, :name)", ("id", 7), ("name", "Oak")).ExecuteNonQuery();

                // ExecuteScalar returns the first column of the first row, here the long 7.
                Assert.Equal(7L, Command(connection, "SELECT id FROM test_scalar WHERE name = :name", ("name", "Oak")).ExecuteScalar());
                // With no matching row, ExecuteScalar returns null, not DBNull.
                Assert.Null(Command(connection, "SELECT id FROM test_scalar WHERE name = 'Elm'").ExecuteScalar());

                var direct = Command(connection, "test_scalar");
                // TableDirect treats CommandText as a table name and returns its columns in order,
                // so index 1 is name.
                direct.CommandType = CommandType.TableDirect;
                using (var reader = direct.ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal("Oak", reader.GetString(1));
                }
            }
        }

        [Fact]
        public void SchemaTableReadsColumnFlags()
        {
            using (var connection = Open())
            {
                Execute(connection, "DROP TABLE IF EXISTS test_schema",
                    "CREATE TABLE test_schema (id INT NOT NULL PRIMARY KEY, code VARCHAR(10) UNIQUE, grp INT, note VARCHAR(10), KEY (grp))");
                using (var reader = Command(connection, "SELECT id, code, grp, note FROM test_schema").ExecuteReader())
                {
                    // Each schema row describes one selected column, in select order.
                    var schema = reader.GetSchemaTable();
                    Assert.Equal(new object[] { false, true, true, true }, Column(schema, "AllowDBNull"));
                    // Only the primary key id is marked as identity, although it has no
                    // auto-increment.
                    Assert.Equal(new object[] { true, false, false, false }, Column(schema, "IsIdentity"));
                    Assert.Equal(new object[] { false, true, false, false }, Column(schema, "IsUnique"));
                    // IsKey is set only for grp, which has a plain KEY, not for the primary key or
                    // the unique column.
                    Assert.Equal(new object[] { false, false, true, false }, Column(schema, "IsKey"));
                    Assert.Equal(new object[] { "id", "code", "grp", "note" }, Column(schema, "ColumnName"));
                }
            }
        }

        private static object[] Column(DataTable schema, string name)
        {
            // Collects one schema attribute across all columns so the whole list can be compared
            // at once.
            var values = new object[schema.Rows.Count];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = schema.Rows[i][name];
            }
            return values;
        }

        [Fact]
        public void ErrorsComeFromTheServerOrTheNetwork()
        {
            using (var connection = Open())
            {
                // A server-side error surfaces as SqlWebException carrying the server's error
                // code.
                var e = Assert.Throws<SqlWebException>(() => Command(connection, "SELECT * FROM test_missing_table").ExecuteReader());
                Assert.Equal(1146, e.ErrorCode);
            }

            var nowhere = new SqlWebConnection($"Data Source=http://localhost:1/;Database={Database}");
            // Opening a connection to an unreachable port succeeds. The failure appears only when
            // a command runs, as a WebException or a subclass.
            nowhere.Open();
            Assert.ThrowsAny<WebException>(() => Command(nowhere, "SELECT 1").ExecuteScalar());
        }

        [Fact]
        public void FactoryCreatesWorkingConnectionAndCommand()
        {
            DbProviderFactory factory = new SqlWebFactory();
            var connection = factory.CreateConnection();
            Assert.IsType<SqlWebConnection>(connection);
            connection.ConnectionString = ConnectionString;
            connection.Open();

            var command = factory.CreateCommand();
            Assert.IsType<SqlWebCommand>(command);
            command.Connection = connection;
            command.CommandText = "SELECT 1 + 1";
            // Convert.ToInt64 accepts whichever integral type the command returns for the sum.
            Assert.Equal(2L, Convert.ToInt64(command.ExecuteScalar()));
        }
    }
}
