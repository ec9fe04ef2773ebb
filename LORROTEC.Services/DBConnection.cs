/*
 * Keeps one shared, settable connection string for the whole process.
 */
using System.Data.SqlClient;
using Dapper;

namespace LORROTEC.Services
{
  public static class DBConnection
  {
    /// <summary>
    /// Null until assigned; every caller reads and writes this single value.
    /// </summary>
    public static string Connection { get; set; }
  }
}
