// Part of the SQL Server stand-in: SQL Server enlists a connection opened inside a TransactionScope in it. Here
// such a connection begins one SQLite transaction, stays open (its closes wait) and commits when the scope
// completes, or rolls back when the scope is disposed without completing.
using System.Collections.Concurrent;
using System.Data;
using System.Data.Common;
using System.Transactions;

namespace SqlServer
{
    internal sealed class AmbientTransaction : IEnlistmentNotification
    {
        private static readonly ConcurrentDictionary<DbConnection, AmbientTransaction> Joined = new();
        private readonly DbConnection _connection;
        private bool _closeAsked;

        private AmbientTransaction(DbConnection connection) => _connection = connection;

        /// <summary>After opening: inside an active scope, the connection begins its transaction and joins the scope.</summary>
        public static void Join(DbConnection connection)
        {
            var scope = Transaction.Current;
            if (scope == null || scope.TransactionInformation.Status != TransactionStatus.Active || Joined.ContainsKey(connection))
                return;
            Run(connection, "BEGIN");
            var joined = new AmbientTransaction(connection);
            Joined[connection] = joined;
            scope.EnlistVolatile(joined, EnlistmentOptions.None);
        }

        /// <summary>Before closing: true (the close waits for the scope's end) when the connection has joined a scope.</summary>
        public static bool HoldClose(DbConnection connection)
        {
            if (!Joined.TryGetValue(connection, out var joined))
                return false;
            joined._closeAsked = true;
            return true;
        }

        private static void Run(DbConnection connection, string sql)
        {
            using var command = connection.CreateCommand();
            command.CommandText = sql;
            command.ExecuteNonQuery();
        }

        private void End(string sql, Enlistment enlistment)
        {
            Joined.TryRemove(_connection, out _);
            try
            {
                if (_connection.State == ConnectionState.Open)
                    Run(_connection, sql);
            }
            finally
            {
                if (_closeAsked)
                    _connection.Close();
                enlistment.Done();
            }
        }

        public void Prepare(PreparingEnlistment preparingEnlistment) => preparingEnlistment.Prepared();
        public void Commit(Enlistment enlistment) => End("COMMIT", enlistment);
        public void Rollback(Enlistment enlistment) => End("ROLLBACK", enlistment);
        public void InDoubt(Enlistment enlistment) => End("ROLLBACK", enlistment);
    }
}
