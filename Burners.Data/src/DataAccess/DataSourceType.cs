/*
 * Names the supported data source kinds; SQLite is the only member.
 */
namespace Burners.Data.DataAccess
{
	public enum DataSourceType
	{
		SQLite,
	}
}
