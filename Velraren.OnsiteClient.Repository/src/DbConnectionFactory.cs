/*
 * Opens encrypted SQLite connections for entity types, creating the directory and database file on
 * first use. It then applies the password and makes sure the type's table and indexes exist. The
 * returned connection is already open. A static handler makes every new command's parameters match
 * by name without regard to case. Helper methods resolve table names from TableNameAttribute or
 * the type name, and decide whether a table is created automatically.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using Velraren.OnsiteClient.Entity.Aggregates;
using Velraren.OnsiteClient.Entity.Attributes;
using Velraren.OnsiteClient.Repository.Extensions;

namespace Velraren.OnsiteClient.Repository
{
	public static class DbConnectionFactory
	{
		private static readonly SecureString SecureString = BuildSecureString();

		// System.Data.SQLite 2.x 按参数名区分大小写地匹配(SQLiteParameterCollection.NoCase 默认 false),
		// 而 SQL 中的参数名与 Dapper 传入的属性名大小写常不一致(如 @attendeeid / attendeeId): 每条新命令按不区分大小写匹配
		static DbConnectionFactory()
		{
			SQLiteConnection.Changed += (sender, e) =>
			{
				if (e.EventType == SQLiteConnectionEventType.NewCommand && e.Command is SQLiteCommand command)
				{
					command.Parameters.NoCase = true;
				}
			};
		}

		public static SQLiteConnection GetSQLiteConnection(Type type, string dbPath, IEnumerable<EventFieldToSqliteColumn> extendColumns)
		{
			var dbDir = Path.GetDirectoryName(dbPath);
			// A bare file name such as "data.db" has an empty directory part and is rejected here.
			if (string.IsNullOrWhiteSpace(dbDir))
			{
				throw new ArgumentNullException(nameof(dbPath), "无效的数据库文件路径");
			}

			// Set when either the directory or the file was missing, which selects the password
			// path below.
			var isCreateNewFile = false;

			/////////////////////////////////////////////
			// create db file if not existed.
			if (!Directory.Exists(dbDir))
			{
				isCreateNewFile = true;
				Directory.CreateDirectory(dbDir);
			}

			// A new file gets its password before any other connection opens it: the lock is held until then.
			var conn = new SQLiteConnection($"Data Source={dbPath}");
			// Interning makes equal path strings one object, so callers passing the same path text
			// share one lock.
			lock (string.Intern(dbPath))
			{
				if (!File.Exists(dbPath))
				{
					isCreateNewFile = true;
					SQLiteConnection.CreateFile(dbPath);
				}
			/////////////////////////////////////////////

			// https://system.data.sqlite.org/index.html/wiki/AboutEncryption
			if (isCreateNewFile)
			{
				// A new file is opened first and then encrypted by ChangePassword.
				conn.Open();
				try
				{
					conn.ChangePassword(ReadSecureString(DbConnectionFactory.SecureString)); // first time, should set password.
				}
				catch (Exception)
				{
					// ignored
				}
			}
			else
			{
				try
				{
					// An existing file needs its key set before Open can read it.
					conn.SetPassword(ReadSecureString(DbConnectionFactory.SecureString)); // only for already existed db.
				}
				catch (Exception)
				{
					// ignored
				}
				conn.Open();
			}
			}

			// Runs after the lock is released, on the open connection, with the extra columns
			// passed through.
			conn.EnsureTableAndIndexExisted(type, extendColumns);

			return conn;
		}

		private static SecureString BuildSecureString()
		{
			var s = new SecureString();
			s.AppendChar('P');
			s.AppendChar('L');
			s.AppendChar('A');
			s.AppendChar('C');
			s.AppendChar('E');
			s.AppendChar('H');
			s.AppendChar('O');
			s.AppendChar('L');
			s.AppendChar('D');
			s.AppendChar('E');
			s.AppendChar('R');
			s.MakeReadOnly();
			return s;
		}

		private static string ReadSecureString(SecureString secureString)
		{
			var pointer = Marshal.SecureStringToBSTR(secureString);
			var s = Marshal.PtrToStringBSTR(pointer);
			// Zeroes and frees the unmanaged copy. The returned managed string still holds the
			// text.
			Marshal.ZeroFreeBSTR(pointer);

			return s;
		}


		public static string GetTableName<T>()
		{
			return GetTableName(typeof(T));
		}

		public static string GetTableName(Type type)
		{
			var table = type.GetCustomAttribute<TableNameAttribute>();
			if (table == null)
			{
				// Without the attribute, the type's name is used, with any dots turned into
				// underscores.
				return type.Name.Replace('.', '_');
			}

			return table.TableName;
		}

		public static bool IsAutoCreateTable(Type type)
		{
			var isAutoCreate = type.GetCustomAttribute<AutoCreateTableAttribute>();
			if (isAutoCreate == null)
			{
				// Types without AutoCreateTableAttribute default to automatic table creation.
				return true;
			}

			return isAutoCreate.Auto;
		}

		public static string GetTableName<T>(this T table)
		{
			// Uses the compile-time type T, not the runtime type of the argument.
			var type = typeof(T);
			var tableNameAttribute = type.GetCustomAttribute<TableNameAttribute>();
			if (tableNameAttribute == null)
			{
				return type.Name.Replace('.', '_');
			}

			return tableNameAttribute.TableName;
		}
	}
}
