/*
 * Writes the given connection string into the static DBConnection.Connection, where later readers
 * of that field pick it up.
 */
using LORROTEC.Repo.Interfaces;
using LORROTEC.Services;

namespace LORROTEC.Repo
{
    public class DBConnectionRepo : IDBConnectionRepo
    {
        public void SetCDataBaseConnection(string connectionString)
        {
            DBConnection.Connection = connectionString;
        }
    }
}
