using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using Dapper;

namespace LORROTEC.Services
{
  /// <summary>
  /// Dapper calls on a new connection to DBConnection.Connection each time.
  /// </summary>
  public static class ORM
  {
    public static async Task<List<T>> GetListAsync<T>(string query)
    {
      using (var connection = new SqlConnection(DBConnection.Connection))
      {
        return (await connection.QueryAsync<T>(query)).ToList();
      }
    }

    public static async Task<List<string>> GetStringListAsync(string query)
    {
      return await GetListAsync<string>(query);
    }

    public static async Task<List<T>> GetListAsync_SP<T>(string sp, object param = null)
    {
      using (var connection = new SqlConnection(DBConnection.Connection))
      {
        return (await connection.QueryAsync<T>(sp, param, commandType: CommandType.StoredProcedure)).ToList();
      }
    }

    /// <summary>
    /// Item1 holds the rows.
    /// </summary>
    public static async Task<Tuple<List<T>>> GetListNewAsync_SP<T>(string sp, object param = null)
    {
      return Tuple.Create(await GetListAsync_SP<T>(sp, param));
    }

    /// <summary>
    /// The first row, or null when there is none.
    /// </summary>
    public static async Task<T> GetAsyncWithparameter_SP<T>(string sp, object param)
    {
      using (var connection = new SqlConnection(DBConnection.Connection))
      {
        return await connection.QueryFirstOrDefaultAsync<T>(sp, param, commandType: CommandType.StoredProcedure);
      }
    }

    /// <summary>
    /// Every result set of the procedure, one table each.
    /// </summary>
    public static async Task<DataSet> GetDataSetAsync_SP(string sp, object param)
    {
      using (var connection = new SqlConnection(DBConnection.Connection))
      using (var reader = await connection.ExecuteReaderAsync(sp, param, commandType: CommandType.StoredProcedure))
      {
        var dataSet = new DataSet();
        while (!reader.IsClosed)
        {
          var table = new DataTable();
          table.Load(reader);
          dataSet.Tables.Add(table);
        }
        return dataSet;
      }
    }

    /// <summary>
    /// Calls the procedure with the entity's properties, the extra object's, and each table of the
    /// data set as a table-valued parameter named after the table; the procedure answers (Id, Message).
    /// </summary>
    public static async Task<(int? Id, string Message)> InsertAsync_SP(object entity, DataSet dataSet, string sp, object extra, bool flag)
    {
      var parameters = new DynamicParameters(entity);
      parameters.AddDynamicParams(extra);
      if (dataSet != null)
      {
        foreach (DataTable table in dataSet.Tables)
        {
          parameters.Add("@" + table.TableName, table.AsTableValuedParameter());
        }
      }
      using (var connection = new SqlConnection(DBConnection.Connection))
      {
        return await connection.QueryFirstOrDefaultAsync<(int? Id, string Message)>(sp, parameters, commandType: CommandType.StoredProcedure);
      }
    }

    /// <summary>
    /// The first column of the first row; null for no row or a NULL value.
    /// </summary>
    public static async Task<dynamic> ValueFindAsync(string query)
    {
      using (var connection = new SqlConnection(DBConnection.Connection))
      {
        return await connection.ExecuteScalarAsync<object>(query);
      }
    }
  }
}
