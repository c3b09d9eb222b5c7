/*
 * Wraps one SQLite database file under Application.persistentDataPath, in which each table holds
 * rows of an integer id and a data blob. Open must succeed before any other call. Query errors are
 * logged and swallowed rather than thrown, so callers see no failure. Nested BeginTransaction and
 * CommitTransaction calls are counted, so only the outermost pair sends BEGIN and COMMIT.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace engine.data
{
	public sealed class SQLiteDBConnection : IDisposable
	{
		public bool IsOpen        { get; private set; }
		public bool IsInTransaction { get { return _transactionDepth > 0; } }

		public string SQLiteDBPath { get; private set; }

		public void Open(string dbFileName)
		{
			if (string.IsNullOrEmpty(dbFileName))
			{
				throw new ArgumentNullException("[SQLiteDBConnection::Open. File name for DB must be set]");
			}

			// A second Open throws instead of replacing the live handle.
			if (IsOpen || _db != null)
			{
				throw new Exception("[SQLiteDBConnection::Open. DB already opened]");
			}

			// The file lives under Application.persistentDataPath. Failures are logged rather than
			// thrown and leave IsOpen false and _db cleared.
			SQLiteDBPath = Path.Combine(Application.persistentDataPath, dbFileName);

			try
			{
				_db = new SQLiteDB();

				_db.Open(SQLiteDBPath);

				IsOpen = true;

				Debug.LogFormat("DB open. Path = {0}", SQLiteDBPath);
			}
			catch (Exception e)
			{
				Debug.LogErrorFormat("[SQLiteDBConnection::Open. Error open DB file]: {0}", SQLiteDBPath);
				Debug.LogException(e);
				_db = null;
			}
		}

		public void Close()
		{
			if (!IsOpen || _db == null)
			{
				Debug.LogWarning("[SQLiteDBConnection::Close. DB already closed]");
				return;
			}

			// IsOpen is cleared first and _db is nulled in finally, so even a failed close leaves
			// the connection closed.
			IsOpen = false;

			try
			{
				_db.Close();

				Debug.LogFormat("DB close. Path = {0}", SQLiteDBPath);
			}
			catch (Exception e)
			{
				Debug.LogErrorFormat("[SQLiteDBConnection::Close. Error close DB file]: {0}", SQLiteDBPath);
				Debug.LogException(e);
			}
			finally
			{
				_db = null;
			}
		}

		public void Dispose()
		{
			Close();
			System.GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Runs only when Dispose was not called; on a connection that was never opened or is
		/// already closed, Close just logs a warning.
		/// </summary>
		~SQLiteDBConnection()
		{
			Close();
		}
		
		public void BeginTransaction()
		{
			// Pre-increment: only the call that lifts the depth from 0 to 1 sends BEGIN.
			if (++_transactionDepth > 1)
				return;

			Execute(SQL_BEGIN_TRANSACTION);
		}

		public void CommitTransaction()
		{
			// Post-decrement: a commit at depth 0 is ignored, and only the commit that takes the
			// depth from 1 to 0 sends COMMIT. Example: Begin, Begin, Commit, Commit gives depths
			// 1, 2, 1, 0, with BEGIN sent at the first call and COMMIT at the last.
			if (_transactionDepth == 0 || _transactionDepth-- > 1)
				return;

			Execute(SQL_COMMIT);
		}

		public void CreateTable(string tableName)
		{
			Execute(string.Format(SQL_CREATE_TABLE, QuoteIdentifier(tableName)));
		}

		public void DropTable(string tableName)
		{
			Execute(string.Format(SQL_DROP_TABLE, QuoteIdentifier(tableName)));
		}

		/// <summary>
		/// Appends the data blob of every row to objects, creating the list when it is null; on an
		/// error, the rows read so far stay in the list.
		/// </summary>
		public void LoadAllObjects(string tableName, ref List<byte[]> objects)
		{
			if (objects == null)
			{
				objects = new List<byte[]>();
			}

			string query = string.Empty;
			SQLiteQuery q = null;
			try
			{
				query = string.Format(SQL_SELECT_ALL_TABLE, QuoteIdentifier(tableName));

				q = new SQLiteQuery(_db, query);
				while (q.Step())
				{
					objects.Add(q.GetBlob(SQL_FIELD_DATA));
				}
			}
			catch (Exception e)
			{
				Debug.LogErrorFormat("[SQLiteDBConnection::LoadAllObjects. Error executing query]: {0}", query);
				Debug.LogException(e);
			}
			finally
			{
				if (q != null)
					q.Release();
			}
		}

		public void SaveObject(string tableName, int id, ref byte[] data)
		{
			string query = string.Empty;
			SQLiteQuery q = null;

			try
			{
				query = string.Format(SQL_SAVE_OBJECT, QuoteIdentifier(tableName));

				q = new SQLiteQuery(_db, query);
				// The bind order follows the two ? placeholders: id first, then data.
				q.Bind(id);
				q.Bind(data);

				q.Step();
			}
			catch (Exception e)
			{
				Debug.LogErrorFormat("[SQLiteDBConnection::SaveObject. Error executing query]: {0}, id = {1}", query, id);
				Debug.LogException(e);
			}
			finally
			{
				if (q != null)
					q.Release();
			}
		}

		public void RemoveObject(string tableName, int id)
		{
			var query = string.Format(SQL_REMOVE_OBJECT, QuoteIdentifier(tableName), id);
			Execute(query);
		}

		private void Execute(string query)
		{
			SQLiteQuery q = null;
			try
			{
				q = new SQLiteQuery(_db, query);
				q.Step();
			}
			catch (Exception e)
			{
				Debug.LogErrorFormat("[SQLiteDBConnection::Execute. Error executing query]: {0}", query);
				Debug.LogException(e);
			}
			finally
			{
				if (q != null)
					q.Release();
			}
		}

		/// <summary>
		/// Wraps the name in double quotes and doubles any quote inside it, so a name my"t becomes
		/// "my""t"; a null name yields an empty quoted name.
		/// </summary>
		private static string QuoteIdentifier(string name)
		{
			return "\"" + (name ?? string.Empty).Replace("\"", "\"\"") + "\"";
		}

		private SQLiteDB _db;

		private int _transactionDepth;

		private static readonly string SQL_BEGIN_TRANSACTION = "BEGIN TRANSACTION;";
		private static readonly string SQL_COMMIT = "COMMIT;";
		private static readonly string SQL_CREATE_TABLE = "CREATE TABLE IF NOT EXISTS {0} (id INTEGER PRIMARY KEY, data BLOB);";
		private static readonly string SQL_DROP_TABLE = "DROP TABLE {0};";
		private static readonly string SQL_SELECT_ALL_TABLE = "SELECT * FROM {0};";
		/// <summary>
		/// INSERT OR REPLACE overwrites any row with the same id, so saving an existing record
		/// replaces its blob.
		/// </summary>
		private static readonly string SQL_SAVE_OBJECT = "INSERT OR REPLACE INTO {0} (id, data) values (?, ?);";
		private static readonly string SQL_REMOVE_OBJECT = "DELETE FROM {0} WHERE id = {1}";

		private static readonly string SQL_FIELD_DATA = "data";
	}
}
