/*
 * Declares the one call that takes the database connection string.
 */
namespace LORROTEC.Repo.Interfaces
{
    public interface IDBConnectionRepo
    {
        void SetCDataBaseConnection(string connectionString);
    }
}
