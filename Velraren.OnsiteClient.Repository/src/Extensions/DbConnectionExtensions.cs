/*
 * Uses reflection over entity types and their attributes to generate SQLite DDL, so that an
 * entity's table, extra columns and indexes exist before rows are stored.
 * EnsureTableAndIndexExisted is the entry point. It compares the type's column-name set with a
 * per-type static cache. Only when the two differ does it run CreateTable, then MergeTable when no
 * table was reported as created, and then CreateIndexes. Column definitions come either from
 * property attributes (primary key, not null, autoincrement, nocase collation, max length, custom
 * column name) or from EventFieldToSqliteColumn entries. GetColumnType maps CLR types to SQLite
 * type names.
 */
using Velraren.OnsiteClient.Entity.Attributes;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using Velraren.OnsiteClient.Infrastructure;
using Velraren.OnsiteClient.Entity.Aggregates;

namespace Velraren.OnsiteClient.Repository.Extensions
{
    public static class DbConnectionExtensions
    {
        /// <summary>
        /// Flags passed to GetProperties to pick the public instance properties that become
        /// columns; MergeTable instead calls GetProperties() with its default flags.
        /// </summary>
        public static readonly BindingFlags NeedStorePropertyFlags =
            BindingFlags.Instance
            | BindingFlags.Public
            | BindingFlags.GetProperty
            | BindingFlags.SetProperty;

        /// <summary>
        /// Holds the column-name list last applied for each entity type. It is keyed only by Type,
        /// so it is shared by every connection in the process. It is also the lock object that
        /// serializes schema changes.
        /// </summary>
        private static readonly Dictionary<Type, List<string>> _tableColumnCaches = new Dictionary<Type, List<string>>();

        public static void EnsureTableAndIndexExisted(this IDbConnection connection, Type t, IEnumerable<EventFieldToSqliteColumn> extendColumns)
        {
            ArgumentChecker.CheckNotNull(connection, nameof(connection));
            ArgumentChecker.CheckNotNull(t, nameof(t));
            // Computed outside the lock, since it only reads reflection data and the extend
            // columns.
            var newColNames = GetColumnNames(t, extendColumns);

            lock (_tableColumnCaches)
            {
                // Any exception from the DDL below is swallowed, so callers see no error and the
                // cache entry stays as it was.
                try
                {
                    // The DDL is skipped when this type was already applied with the same column
                    // names, so repeated calls stay cheap. Adding a property or an extend column
                    // changes the set and triggers the work again.
                    if (!_tableColumnCaches.ContainsKey(t) || !IsEqualTableColumns(_tableColumnCaches[t], newColNames))
                    {
                        // CreateTable uses "if not exists". When it reports no affected rows, the
                        // table is taken to exist already, and MergeTable adds any missing
                        // columns.
                        if (!connection.CreateTable(t, extendColumns))
                        {
                            connection.MergeTable(t, extendColumns);
                        }
                        connection.CreateIndexes(t);
                        // The cache is written only after every DDL step succeeded, so a failed
                        // attempt is retried on the next call.
                        _tableColumnCaches[t] = newColNames;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Builds the cache key: names of non-ignored properties plus extend column names, with
        /// duplicates removed case-sensitively. It uses property names, not names from
        /// ColumnNameAttribute.
        /// </summary>
        private static List<string> GetColumnNames(Type t, IEnumerable<EventFieldToSqliteColumn> extendColumns)
        {
            var colNames = t.GetProperties(NeedStorePropertyFlags)
                //数据库映射忽略字段
                .Where(p => p.GetCustomAttribute(typeof(IgnoreAttribute)) == null)
                .Select(p => p.Name).ToList();
            if (extendColumns?.Any() == true)
            {
                colNames.AddRange(extendColumns.Select(p => p.PropertyName));
            }
            return colNames.Distinct().ToList();
        }

        /// <summary>
        /// Both lists come from GetColumnNames without duplicates, so equal counts plus every new
        /// name being in the old list means the same set in any order. For example, [Id, Name] vs
        /// [Name, Id] is equal, but [Id, Name] vs [Id, name] is not.
        /// </summary>
        private static bool IsEqualTableColumns(List<string> oldColNames, List<string> newColNames)
        {
            if(oldColNames.Count != newColNames.Count)
            {
                return false;
            }
            return !newColNames.Any(t => !oldColNames.Contains(t));
        }

        /// <summary>
        /// 创建表 如果表存在则不创建 返回true表示创建了表
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="t"></param>
        /// <param name="extendColumns"></param>
        /// <returns></returns>
        public static bool CreateTable(this IDbConnection connection, Type t, IEnumerable<EventFieldToSqliteColumn> extendColumns)
        {
            ArgumentChecker.CheckNotNull(connection, nameof(connection));
            ArgumentChecker.CheckNotNull(t, nameof(t));

            string tName = DbConnectionFactory.GetTableName(t);

            var sbSql = new StringBuilder();
            sbSql.Append($@"create table if not exists {tName} (");

            // Only properties selected by NeedStorePropertyFlags are used; a type with none
            // returns false without executing anything.
            var properties = t.GetProperties(NeedStorePropertyFlags);
            if (properties.Any())
            {
                foreach (var p in properties)
                {
                    //数据库映射忽略字段
                    if (p.GetCustomAttribute(typeof(IgnoreAttribute)) != null)
                    {
                        continue;
                    }
                    // Each column fragment is followed by a comma, e.g. "create table if not
                    // exists T (Id integer  primary key ,Name varchar ,"; the last comma is
                    // removed below.
                    sbSql.Append(p.GetCreateColumnSql());
                    sbSql.Append(",");
                }

                // Extend columns are appended after the entity's own columns in the given order,
                // with no duplicate check here.
                if (extendColumns?.Any() == true)
                {
                    foreach (var column in extendColumns)
                    {
                        sbSql.Append(column.GetCreateColumnSql());
                        sbSql.Append(",");
                    }
                }

                // Drops the trailing comma left by the last column before closing the parenthesis.
                sbSql.Length -= 1;
                sbSql.Append(")");

                // Returns true only when Execute reports more than zero affected rows.
                // EnsureTableAndIndexExisted treats false as meaning the table already existed.
                return connection.Execute(sbSql.ToString()) > 0;
            }
            return false;
        }

        /// <summary>
        /// 补齐字段
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="type"></param>
        /// <param name="extendColumns"></param>
        public static void MergeTable(this IDbConnection connection, Type type, IEnumerable<EventFieldToSqliteColumn> extendColumns)
        {
            if (connection == null)
            {
                throw new ArgumentNullException(nameof(connection));
            }

            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }

            string tableName = DbConnectionFactory.GetTableName(type);
            var cols = connection.Query<ColumnInfo>($"pragma table_info(\"{tableName}\")").ToList();
            var properties = type.GetProperties();
            var addNames = new List<string>();
            foreach (var p in properties)
            {
                //数据库映射忽略字段
                if (p.GetCustomAttribute(typeof(IgnoreAttribute)) != null)
                {
                    continue;
                }
                // The comparison uses the mapped column name (ColumnNameAttribute or property
                // name), case-insensitively.
                var colName = p.GetColumnName();
                if (cols.All(t => !colName.Equals(t.Name, StringComparison.OrdinalIgnoreCase)))
                {
                    // Each missing column gets its own alter table statement, because SQLite's add
                    // column adds one column at a time.
                    var sql = $@"alter table {tableName} add column {p.GetCreateColumnSql()}";
                    // Remembers the property name so that an extend column with the same name is
                    // not added a second time below.
                    addNames.Add(p.Name);
                    connection.Execute(sql);
                }
            }
            if(extendColumns?.Any() == true)
            {
                foreach (var item in extendColumns)
                {
                    // An extend column is added only if neither the existing table nor an earlier
                    // add in this call already has that name, compared case-insensitively.
                    if (cols.All(t => !item.PropertyName.Equals(t.Name, StringComparison.OrdinalIgnoreCase)) 
                        && addNames.All(t=> !t.Equals(item.PropertyName, StringComparison.OrdinalIgnoreCase)))
                    {
                        var sql = $@"alter table {tableName} add column {item.GetCreateColumnSql()}";
                        connection.Execute(sql);
                        // Stops duplicate entries within extendColumns from being added twice.
                        addNames.Add(item.PropertyName);
                    }
                }
            }
        }
        /// <summary>
        /// 创建相关列索引
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="type"></param>
        public static void CreateIndexes(this IDbConnection connection, Type type)
        {
            if (connection == null)
            {
                throw new ArgumentNullException(nameof(connection));
            }

            if (type == null)
            {
                throw new ArgumentNullException(nameof(type));
            }
            // Every statement below uses "if not exists", so running this again after each schema
            // change leaves existing indexes untouched.
            var tableName = DbConnectionFactory.GetTableName(type);

            foreach (var attribute in type.GetCustomAttributes<UnionIndexAttribute>())//联合索引
            {
                // The default name joins the table and column names, e.g. table Visit with
                // AggregatedIndexes [BventId, AttendeeId] gives Visit_BventId_AttendeeId.
                var indexName = string.IsNullOrWhiteSpace(attribute.IndexName) ? tableName + "_" + string.Join("_", attribute.AggregatedIndexes) : attribute.IndexName;
                var uniqueStr = attribute.IsUnique ? "unique" : "";
                // Column names are quoted and joined, giving ("BventId", "AttendeeId"); an empty
                // uniqueStr only leaves an extra space.
                var sql = $"create {uniqueStr} index if not exists \"{indexName}\" on \"{tableName}\"(\"{string.Join("\", \"", attribute.AggregatedIndexes)}\")";
                connection.Execute(sql);
            }

            foreach (var p in type.GetProperties(NeedStorePropertyFlags))
            {
                if (p.GetCustomAttribute(typeof(IndexAttribute)) is IndexAttribute indexAttr)
                {
                    var colName = p.GetColumnName();
                    // The default single-column index name is table_column and uses the mapped
                    // column name, e.g. Visit_AttendeeId.
                    var indexName = string.IsNullOrWhiteSpace(indexAttr.IndexName) ? tableName + "_" + colName : indexAttr.IndexName;
                    var uniqueStr = indexAttr.IsUnique ? "unique" : "";
                    var sql = $"create {uniqueStr} index if not exists \"{indexName}\" on \"{tableName}\"(\"{colName}\")";
                    connection.Execute(sql);
                }
            }
        }
        //判断某个表的某个字段是否存在
        private class ColumnInfo
        {
            /// <summary>
            /// 列名
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// 是否不为null
            /// </summary>
            public int NotNull { get; set; }
            /// <summary>
            /// 类型
            /// </summary>
            public string Type { get; set; }
        }

        #region columnInfo build 
        /// <summary>
        /// Builds a column definition as name and type, followed by primary key, not null,
        /// autoincrement and COLLATE NOCASE in that fixed order, each added only when its attribute
        /// is on the property. Both CreateTable and MergeTable use it.
        /// </summary>
        private static string GetCreateColumnSql(this PropertyInfo p)
        {
            var colName = p.GetColumnName();
            StringBuilder sb = new StringBuilder();
            sb.Append($@"{colName} {p.GetColumnType()} ");
            if (p.IsPrimaryKey())
            {
                sb.Append(" primary key ");
            }
            if (p.IsNotNull())
            {
                sb.Append(" not null ");
            }
            if (p.IsAutoIncrement())
            {
                sb.Append(" autoincrement ");
            }
            if (p.IsCollateNocase())
            {
                sb.Append(" COLLATE NOCASE ");   //大小写不敏感
            }
            return sb.ToString();
        }
        /// <summary>
        /// Same layout for extend columns, driven by the entry's flags instead of attributes; this
        /// version has no collation option.
        /// </summary>
        private static string GetCreateColumnSql(this EventFieldToSqliteColumn eventFieldToSqliteColumn)
        {
            var colName = eventFieldToSqliteColumn.PropertyName;
            StringBuilder sb = new StringBuilder();
            sb.Append($@"{colName} {eventFieldToSqliteColumn.GetColumnType()} ");
            if (eventFieldToSqliteColumn.IsPrimaryKey)
            {
                sb.Append(" primary key ");
            }
            if (eventFieldToSqliteColumn.IsNotNull)
            {
                sb.Append(" not null ");
            }
            if (eventFieldToSqliteColumn.IsAutoIncrement)
            {
                sb.Append(" autoincrement ");
            }
            return sb.ToString();
        }

        /// <summary>
        /// ColumnNameAttribute overrides the property name; without it, the property name is the
        /// column name.
        /// </summary>
        private static string GetColumnName(this PropertyInfo p)
        {
            var nameAttr = p.GetCustomAttribute<ColumnNameAttribute>();
            if (nameAttr == null)
            {
                return p.Name;
            }
            return nameAttr.ColumnName;
        }

        /// <summary>
        /// A length is applied only to string properties whose MaxLength is above zero. For
        /// example, MaxLength(50) gives varchar(50), while MaxLength(0) or no attribute gives
        /// varchar.
        /// </summary>
        private static string GetColumnType(this PropertyInfo p, bool storeDateTimeAsTicks = false)
        {
            Type t = p.PropertyType;
            int maxLength = 0;

            if (t == typeof(string) && p.GetCustomAttribute<MaxLengthAttribute>() is MaxLengthAttribute attr)
            {
                if (attr.MaxLength > 0)
                {
                    maxLength = attr.MaxLength;
                }
            }
            return t.GetColumnType(maxLength, storeDateTimeAsTicks);
        }

        /// <summary>
        /// A null MaxLength leaves 0, which GetColumnType treats as no length limit.
        /// </summary>
        private static string GetColumnType(this EventFieldToSqliteColumn p, bool storeDateTimeAsTicks = false)
        {
            var maxLength = 0;
            if (p.MaxLength.HasValue)
            {
                maxLength = p.MaxLength.Value;
            }
            return p.PropertyType.GetColumnType(maxLength, storeDateTimeAsTicks);
        }

        /// <summary>
        /// Neither caller passes storeDateTimeAsTicks, so DateTime always maps to datetime here.
        /// </summary>
        private static string GetColumnType(this Type clrType, int stringMaxLength = 0, bool storeDateTimeAsTicks = false)
        {
            // Nullable<T> maps like T, e.g. int? gives integer; whether a column is nullable is
            // set only by the not null flag.
            if (clrType.IsGenericType && clrType.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                clrType = clrType.GetGenericArguments()[0];
            }

            // UInt64 and Char are not in this list and fall through to the exception below.
            if (clrType == typeof(Boolean) || clrType == typeof(Byte) || clrType == typeof(UInt16) || clrType == typeof(SByte) || clrType == typeof(Int16) || clrType == typeof(Int32) || clrType == typeof(UInt32) || clrType == typeof(Int64))
            {
                return "integer";
            }
            if (clrType == typeof(Single) || clrType == typeof(Double) || clrType == typeof(Decimal))
            {
                return "float";
            }
            if (clrType == typeof(String))
            {
                if (stringMaxLength > 0)
                {
                    return $"varchar({stringMaxLength})";
                }
                return "varchar";
            }
            if (clrType == typeof(TimeSpan))
            {
                return "bigint";
            }
            if (clrType == typeof(DateTime))
            {
                return storeDateTimeAsTicks ? "bigint" : "datetime";
            }
            if (clrType == typeof(DateTimeOffset))
            {
                return "bigint";
            }
            if (clrType.IsEnum)
            {
                return "integer";
            }
            if (clrType == typeof(Byte[]))
            {
                return "blob";
            }
            if (clrType == typeof(Guid))
            {
                return ("varchar(36)");
            }

            // Any unmapped property type makes CreateTable or MergeTable throw, and
            // EnsureTableAndIndexExisted swallows that exception.
            throw new NotSupportedException("不支持的字段类型 " + clrType);
        }

        /// <summary>
        /// This helper and the three after it only test whether the matching attribute is present;
        /// no attribute values are read.
        /// </summary>
        private static bool IsPrimaryKey(this PropertyInfo p)
        {
            if (p == null)
            {
                throw new ArgumentNullException();
            }
            return p.GetCustomAttribute<PrimaryKeyAttribute>() != null;
        }
        private static bool IsNotNull(this PropertyInfo p)
        {
            if (p == null)
            {
                throw new ArgumentNullException();
            }
            return p.GetCustomAttribute<NotNullAttribute>() != null;
        }
        private static bool IsAutoIncrement(this PropertyInfo p)
        {
            if (p == null)
            {
                throw new ArgumentNullException();
            }
            return p.GetCustomAttribute<AutoIncrementAttribute>() != null;
        }

        private static bool IsCollateNocase(this PropertyInfo p)
        {
            if (p == null)
            {
                throw new ArgumentNullException();
            }
            return p.GetCustomAttribute<CollateNocaseAttribute>() != null;
        }

        #endregion
    }
}
