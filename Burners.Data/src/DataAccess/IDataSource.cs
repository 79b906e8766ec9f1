/*
 * Contract for a disposable database source. GetConnection returns a connection for a named
 * database, given table-creation handlers keyed by name. Queries then run on that connection, and
 * non-queries run on a connection or a transaction.
 */
using System;
using System.Data;
using Kernel.Message;
using System.Collections.Generic;

namespace Burners.Data.DataAccess
{
	public interface IDataSource : IDisposable 
	{
		DataAccessContext Context { get; }

		IDbConnection GetConnection(string database, Dictionary<string, CreateTableHandler> createTableHandlers);

		int ExecuteQuery(out Table result, IDbConnection conn, string sql, params IDataParameter[] sqlParams);

		int ExecuteNonQuery(IDbTransaction trans, string sql, params IDataParameter[] sqlParams);

		int ExecuteNonQuery(IDbConnection conn, string sql, params IDataParameter[] sqlParams);
	}
}
