/*
 * Exercises the SQLite connection directly: rows are byte arrays under an integer key in a named
 * table, transactions nest by count, Open demands a name and a closed connection, and failing
 * statements are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using engine.data;
using Xunit;

public class SQLiteDBConnectionTests
{
    /// <summary>
    /// LoadAllObjects fills a list through its ref argument, so the helper starts from null and
    /// returns whatever list the call leaves behind.
    /// </summary>
    static List<byte[]> Rows(SQLiteDBConnection db, string table)
    {
        List<byte[]> rows = null;
        db.LoadAllObjects(table, ref rows);
        return rows;
    }

    [Fact]
    public void Objects_are_saved_loaded_and_removed_as_blobs()
    {
        Support.NewDataFolder();
        using (var db = new SQLiteDBConnection())
        {
            db.Open("test.db");
            // The second name contains a double quote, so each statement must quote the table name
            // for it to work.
            foreach (var table in new[] { "items", "my\"t" })
            {
                byte[] first = { 1, 2 }, second = { 3 }, third = { 4, 5, 6 };
                db.CreateTable(table);
                db.SaveObject(table, 1, ref first);
                db.SaveObject(table, 2, ref second);
                // Saving again under key 2 replaces that row, so the table reads back first and
                // third only.
                db.SaveObject(table, 2, ref third);
                Assert.Equal(new[] { first, third }, Rows(db, table));

                db.RemoveObject(table, 1);
                Assert.Equal(new[] { third }, Rows(db, table));
            }
        }
    }

    [Fact]
    public void Nested_transactions_commit_once_at_the_last_call()
    {
        Support.NewDataFolder();
        using (var writer = new SQLiteDBConnection())
        using (var reader = new SQLiteDBConnection())
        {
            writer.Open("test.db");
            reader.Open("test.db");
            writer.CreateTable("items");
            byte[] data = { 1 };

            var errors = Support.Errors(() =>
            {
                // Two Begin calls need two Commit calls: after the first commit the connection is
                // still in the transaction and a second connection sees no rows.
                writer.BeginTransaction();
                writer.BeginTransaction();
                writer.SaveObject("items", 1, ref data);
                writer.CommitTransaction();
                Assert.True(writer.IsInTransaction);
                Assert.Empty(Rows(reader, "items"));

                writer.CommitTransaction();
                Assert.False(writer.IsInTransaction);
                Assert.Single(Rows(reader, "items"));

                // A commit with no open transaction must neither throw nor log, as the empty error
                // list then shows.
                writer.CommitTransaction();
            });
            Assert.Empty(errors);
        }
    }

    [Fact]
    public void Open_needs_a_name_and_a_closed_connection()
    {
        Support.NewDataFolder();
        using (var db = new SQLiteDBConnection())
        {
            // An empty name throws ArgumentNullException, and a second Open on a connection
            // already open throws Exception.
            Assert.Throws<ArgumentNullException>(() => db.Open(""));
            db.Open("test.db");
            Assert.True(db.IsOpen);
            Assert.Throws<Exception>(() => db.Open("other.db"));

            db.Close();
            Assert.False(db.IsOpen);
        }
    }

    [Fact]
    public void A_failing_statement_is_logged_not_thrown()
    {
        Support.NewDataFolder();
        using (var db = new SQLiteDBConnection())
        {
            db.Open("test.db");
            byte[] data = { 1 };
            db.CreateTable("items");
            db.SaveObject("items", 1, ref data);
            db.DropTable("items");

            List<byte[]> rows = null;
            // Against a dropped table each call logs an SQLite "no such table" error and returns;
            // loading still leaves an empty list rather than null.
            Assert.Contains("no such table", Support.Errors(() => rows = Rows(db, "items")));
            Assert.Empty(rows);
            Assert.Contains("no such table", Support.Errors(() => db.SaveObject("items", 1, ref data)));
            Assert.Contains("no such table", Support.Errors(() => db.DropTable("items")));
        }
    }
}
