/*
 * Creates a fresh SQLite database in its own temporary folder and builds its tables from
 * Schema.sql. It then adds a holiday and saves a weekly schedule, using components created by name
 * that share one UserInfo, and prints the schedule's key and next run. A second schedule
 * component, given only the saved key, is advanced three times and asked whether the holiday's
 * date is a holiday. The folder is removed at the end, whether or not the run failed.
 */
using System;
using System.IO;
using Microsoft.Data.Sqlite;
using Welririx.Core;
using Welririx.Resources;

namespace Welririx.Resources.Example
{
    /// <summary>
    /// Stores a holiday and a weekly schedule in a new database, then opens the schedule again
    /// and steps it on.
    /// </summary>
    public static class Program
    {
        public static int Main()
        {
            // The GUID in "N" format is 32 hex digits without dashes, so each run gets a new
            // folder and never reuses an old database.
            string folder = Path.Combine(Path.GetTempPath(), "timeschedule-example-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            UserInfo userInfo = new UserInfo { ConnectionString = "Data Source=" + Path.Combine(folder, "schedules.db") };
            try
            {
                using (SqliteConnection connection = new SqliteConnection(userInfo.ConnectionString))
                {
                    connection.Open();
                    SqliteCommand command = connection.CreateCommand();
                    // Schema.sql must sit next to the executable; its whole text runs as one
                    // command, so it may hold several statements.
                    command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql"));
                    command.ExecuteNonQuery();
                }

                IHoliday holiday = (IHoliday)ServerApplication.NewComponent("Welririx.Resources.Holiday", null, userInfo);
                holiday.HolidayDate = new DateTime(2031, 12, 26);
                Result result = holiday.Add();

                ITimeSchedule schedule = (ITimeSchedule)ServerApplication.NewComponent("Welririx.Resources.TimeSchedule", null, userInfo);
                schedule.ScheduleType = TimeScheduleType.WEEKLY;
                schedule.SkipWeeks = 1;
                schedule.DaysOftheWeekFlags = 32; // Fridays
                schedule.StartingDate = new DateTime(2031, 12, 1, 9, 0, 0);
                // Both results are folded into result, so the single check below covers the
                // holiday insert and the schedule save.
                result += schedule.SaveTimeSchedule();
                if (!result.IsSuccess)
                {
                    Console.Error.WriteLine(result);
                    return 1;
                }
                Console.WriteLine("Saved schedule " + schedule.TimeScheduleKey + ", next run " + schedule.NextScheduleDate.ToString("yyyy-MM-dd HH:mm"));

                ITimeSchedule opened = (ITimeSchedule)ServerApplication.NewComponent("Welririx.Resources.TimeSchedule", null, userInfo);
                // Only the key is copied across; opened is a separate instance from schedule.
                opened.TimeScheduleKey = schedule.TimeScheduleKey;
                for (int i = 0; i < 3; i++)
                {
                    opened.SetNextScheduleDate(opened.NextScheduleDate);
                    Console.WriteLine("Then " + opened.NextScheduleDate.ToString("yyyy-MM-dd HH:mm"));
                }

                Console.WriteLine("2031-12-26 is a holiday: " + opened.IsHoliday(holiday.HolidayDate));
                return 0;
            }
            finally
            {
                // Pooled connections could otherwise keep the database file open, and the
                // recursive delete below could fail on it.
                SqliteConnection.ClearAllPools();
                Directory.Delete(folder, true);
            }
        }
    }
}
