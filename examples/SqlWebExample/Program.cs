/*
 * Runs a short script against a SqlWeb endpoint through the SqlWeb.Data provider, using standard
 * ADO.NET calls. It recreates a table, inserts two rows with named parameters, one of them holding
 * a NULL, and reads them back with their column schema. It then runs a scalar count and finally a
 * query that is meant to fail, to show the provider's exception. A single command object carries
 * all these statements in turn, so its text and parameters are reset between them.
 */
using System;
using System.Data;
using System.Data.Common;
using SqlWeb.Data;

namespace SqlWebExample
{
    // Runs SqlWeb.Data against the endpoint named by SQLWEB_URL and SQLWEB_DATABASE
    // (by default the stand-in that stubs/sqlweb-server/start.sh starts on this machine).
    internal static class Program
    {
        private static void Main()
        {
            // Each environment variable falls back to a local default when unset.
            string url = Environment.GetEnvironmentVariable("SQLWEB_URL") ?? "http://localhost:8089/";
            string database = Environment.GetEnvironmentVariable("SQLWEB_DATABASE") ?? "sqlweb";

            using (var connection = new SqlWebConnection($"Data Source={url};Database={database}"))
            {
                connection.Open();
                var command = connection.CreateCommand();

                // Dropping the table first lets the script run again on the same database.
                command.CommandText = "DROP TABLE IF EXISTS example_plants";
                command.ExecuteNonQuery();
                command.CommandText = "CREATE TABLE example_plants (id INT NOT NULL PRIMARY KEY, name VARCHAR(50) NOT NULL, height DOUBLE NULL)";
                command.ExecuteNonQuery();

                command.CommandText = "INSERT INTO example_plants (id, name, height) VALUES (:id, :name, :height)";
                // The second row passes DBNull.Value, so its height is stored as NULL.
                foreach (var row in new[] { new object[] { 1, "Red Maple", 12.5 }, new object[] { 2, "Sugar Palm", DBNull.Value } })
                {
                    // Clearing before each row stops the parameter names from piling up as
                    // duplicates across iterations.
                    command.Parameters.Clear();
                    command.Parameters.Add(new SqlWebParameter("id", row[0]));
                    command.Parameters.Add(new SqlWebParameter("name", row[1]));
                    command.Parameters.Add(new SqlWebParameter("height", row[2]));
                    command.ExecuteNonQuery();
                }
                // Cleared so the later SELECTs carry no leftover parameters.
                command.Parameters.Clear();

                command.CommandText = "SELECT id, name, height FROM example_plants ORDER BY id";
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Row 2 has a NULL height, so it is tested before GetDouble and printed as
                        // "NULL"; other values are formatted with the current culture.
                        string height = reader.IsDBNull(2) ? "NULL" : reader.GetDouble(2).ToString();
                        // The name column is looked up by name through GetOrdinal, while the other
                        // columns use fixed positions.
                        Console.WriteLine("{0}: {1}, height {2}", reader.GetInt32(0), reader.GetString(reader.GetOrdinal("name")), height);
                    }

                    // The schema table holds one row per result column, in this case id, name and
                    // height.
                    foreach (DataRow column in reader.GetSchemaTable().Rows)
                    {
                        Console.WriteLine("column {0} {1}: AllowDBNull={2} IsKey={3} IsIdentity={4}",
                            column["ColumnName"], column["DataTypeName"], column["AllowDBNull"], column["IsKey"], column["IsIdentity"]);
                    }
                }

                command.CommandText = "SELECT COUNT(*) FROM example_plants";
                // ExecuteScalar returns the first column of the first row, here the row count.
                Console.WriteLine("count: {0}", command.ExecuteScalar());

                // The table does not exist, so this query should make the provider raise
                // SqlWebException.
                command.CommandText = "SELECT * FROM missing_table";
                try
                {
                    command.ExecuteReader();
                }
                catch (SqlWebException e)
                {
                    Console.WriteLine("SqlWebException {0}: {1}", e.ErrorCode, e.Message);
                }
            }
        }
    }
}
