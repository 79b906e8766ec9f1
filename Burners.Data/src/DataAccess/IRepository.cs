using System;

namespace Burners.Data.DataAccess
{
	/// <summary>
	/// Posee acceso al referenciamiento del DataSource.
	/// </summary>
	public interface IRepository : IDisposable 
	{
		/// <summary>
		/// Context is exposed here and also through IDataSource.
		/// </summary>
		IDataSource DataSource { get; }

		DataAccessContext Context { get; }
	}
}
