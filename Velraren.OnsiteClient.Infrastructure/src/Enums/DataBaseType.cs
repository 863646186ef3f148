/*
 * Names database kinds numbered from 1, so MySql is 2, SqlServer is 3, and 0 matches none.
 */
namespace Velraren.OnsiteClient.Infrastructure.Enums
{
    public enum DataBaseType
    {
        Sqlite = 1,
        MySql,
        SqlServer
    }
}
