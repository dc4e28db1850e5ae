/*
 * Gives each test its own SQLite file in the temp directory, creates the tables by running
 * Schema.sql when constructed, and passes components a UserInfo that points at that file. Execute
 * opens a new connection for every call, and Dispose clears the pools before deleting the file.
 */
using System;
using System.IO;
using Microsoft.Data.Sqlite;
using Welririx.Core;

namespace Welririx.Resources.Tests
{
    /// <summary>
    /// A fresh database file made from src/Schema.sql, and a UserInfo that points at it.
    /// </summary>
    public sealed class TestDatabase : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each instance gets a distinct
        /// file name.
        /// </summary>
        private readonly string m_sPath = Path.Combine(Path.GetTempPath(), "timeschedule-" + Guid.NewGuid().ToString("N") + ".db");

        public TestDatabase()
        {
            // Must be set before Execute runs, because Execute reads this connection string.
            UserInfo = new UserInfo { ConnectionString = "Data Source=" + m_sPath };
            Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql")));
        }

        public UserInfo UserInfo { get; private set; }

        public T New<T>(string moniker)
        {
            return (T)ServerApplication.NewComponent(moniker, null, UserInfo);
        }

        public ITimeSchedule NewSchedule()
        {
            return New<ITimeSchedule>("Welririx.Resources.TimeSchedule");
        }

        public ITimeSchedule NewSchedule(TimeScheduleType type, DateTime start)
        {
            ITimeSchedule schedule = NewSchedule();
            schedule.ScheduleType = type;
            schedule.StartingDate = start;
            return schedule;
        }

        public long Count(string table)
        {
            // SQLite returns COUNT(*) as a boxed Int64, hence the cast; the table name is
            // concatenated, so it must be a plain identifier.
            return (long)Execute("SELECT COUNT(*) FROM " + table);
        }

        public object Execute(string sql)
        {
            using (SqliteConnection connection = new SqliteConnection(UserInfo.ConnectionString))
            {
                connection.Open();
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    return command.ExecuteScalar();
                }
            }
        }

        public void Dispose()
        {
            // Pooled connections can keep the file open, and the delete could then fail.
            SqliteConnection.ClearAllPools();
            File.Delete(m_sPath);
        }
    }
}
