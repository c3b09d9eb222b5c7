// Replacement for the SQLite plugin's SQLiteDB and SQLiteQuery, with only the members that
// SQLiteDBConnection calls. It hands on to the SQLitePCLRaw package; a failing call throws with
// SQLite's message.
using System;
using SQLitePCL;

public class SQLiteDB
{
    static SQLiteDB()
    {
        Batteries_V2.Init();
    }

    internal sqlite3 Handle { get; private set; }

    public void Open(string path)
    {
        sqlite3 handle;
        int rc = raw.sqlite3_open(path, out handle);

        if (rc != raw.SQLITE_OK)
        {
            string message = raw.sqlite3_errmsg(handle).utf8_to_string();
            raw.sqlite3_close_v2(handle);
            throw new Exception(message);
        }

        Handle = handle;
    }

    public void Close()
    {
        int rc = raw.sqlite3_close_v2(Handle);
        Handle = null;

        if (rc != raw.SQLITE_OK)
            throw new Exception(raw.sqlite3_errstr(rc).utf8_to_string());
    }

    internal void Check(int rc)
    {
        if (rc != raw.SQLITE_OK)
            throw new Exception(raw.sqlite3_errmsg(Handle).utf8_to_string());
    }
}

public class SQLiteQuery
{
    private readonly SQLiteDB _db;
    private readonly sqlite3_stmt _statement;
    private int _bound;

    public SQLiteQuery(SQLiteDB db, string sql)
    {
        if (db == null || db.Handle == null)
            throw new InvalidOperationException("The database is not open");

        _db = db;
        _db.Check(raw.sqlite3_prepare_v2(db.Handle, sql, out _statement));
    }

    /// <summary>
    /// Each Bind fills the next ? of the statement, in order.
    /// </summary>
    public void Bind(int value)
    {
        _db.Check(raw.sqlite3_bind_int(_statement, ++_bound, value));
    }

    public void Bind(byte[] value)
    {
        _db.Check(raw.sqlite3_bind_blob(_statement, ++_bound, value));
    }

    /// <summary>
    /// True while a row is there to read.
    /// </summary>
    public bool Step()
    {
        int rc = raw.sqlite3_step(_statement);

        if (rc == raw.SQLITE_ROW)
            return true;

        if (rc != raw.SQLITE_DONE)
            _db.Check(rc);

        return false;
    }

    public byte[] GetBlob(string column)
    {
        for (int i = 0; i < raw.sqlite3_column_count(_statement); i++)
        {
            if (raw.sqlite3_column_name(_statement, i).utf8_to_string() == column)
                return raw.sqlite3_column_blob(_statement, i).ToArray();
        }

        throw new ArgumentException("No column " + column);
    }

    public void Release()
    {
        raw.sqlite3_finalize(_statement);
    }
}
