/*
 * Delegate taking a database connection, supplied per name to IDataSource.GetConnection.
 */
using System.Data;

namespace Burners.Data.DataAccess
{
	public delegate void CreateTableHandler(IDbConnection conn);
}
