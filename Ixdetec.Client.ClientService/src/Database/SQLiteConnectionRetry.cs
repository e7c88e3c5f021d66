/*
 * Wraps sqlite-net's insert, update, delete, get, find and query calls as extension methods that
 * all go through one retry loop. That loop repeats a call when SQLite reports the database busy or
 * locked, and passes anything else straight to the caller.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SQLite;

namespace Ixdetec.Client.ClientService.Database
{
    /// <summary>
    /// The *WithRetry calls of the Db* row types: the same sqlite-net call, tried again while the
    /// database file is busy or locked by another connection.
    /// </summary>
    public static class SQLiteConnectionRetry
    {
        /// <summary>
        /// Total tries, the first included; a busy or locked error on the third try is no longer
        /// caught and reaches the caller.
        /// </summary>
        private const int Attempts = 3;

        private static T Retry<T>(Func<T> action)
        {
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    return action();
                }
                catch (SQLiteException ex) when (attempt < Attempts && (ex.Result == SQLite3.Result.Busy || ex.Result == SQLite3.Result.Locked))
                {
                    // Blocks the calling thread for longer after each failure: 100 ms after the
                    // first, 200 ms after the second. Any other SQLiteException or other exception
                    // type passes straight out without a retry.
                    Thread.Sleep(100 * attempt);
                }
            }
        }

        public static int InsertWithRetry(this SQLiteConnection connection, object entity)
        {
            return Retry(() => connection.Insert(entity));
        }

        public static int UpdateWithRetry(this SQLiteConnection connection, object entity)
        {
            return Retry(() => connection.Update(entity));
        }

        public static int DeleteWithRetry(this SQLiteConnection connection, object entity)
        {
            return Retry(() => connection.Delete(entity));
        }

        public static T GetWithRetry<T>(this SQLiteConnection connection, object key) where T : new()
        {
            return Retry(() => connection.Get<T>(key));
        }

        public static T FindWithRetry<T>(this SQLiteConnection connection, object key) where T : new()
        {
            return Retry(() => connection.Find<T>(key));
        }

        public static List<T> QueryWithRetry<T>(this SQLiteConnection connection, string query, params object[] args) where T : new()
        {
            return Retry(() => connection.Query<T>(query, args));
        }
    }
}
