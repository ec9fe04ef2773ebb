using LORROTEC.Repo;
using Npgsql;
using Xunit;

// The tests share one static connection string, and one of them points it elsewhere for a while.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LORROTEC.Tests
{
    /// <summary>
    /// Points the repositories at the SQL Server stand-in that stubs/start-standin.sh starts, and reads
    /// rows that no job reads back straight from its PostgreSQL database.
    /// </summary>
    public static class Database
    {
        public const string SqlServer = "Server=127.0.0.1,14330;Database=lorrotec;User Id=sa;Password=standin;Encrypt=false";
        const string Postgres = "Host=localhost;Username=postgres;Password=postgres;Database=lorrotec";

        public static void Connect(string connectionString = SqlServer)
        {
            new DBConnectionRepo().SetCDataBaseConnection(connectionString);
        }

        public static object Scalar(string sql, params object[] values)
        {
            using var connection = new NpgsqlConnection(Postgres);
            connection.Open();
            using var command = new NpgsqlCommand(sql, connection);
            foreach (var value in values) command.Parameters.AddWithValue(value);
            return command.ExecuteScalar();
        }
    }
}
