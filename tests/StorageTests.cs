/*
 * Stores, opens, updates, deletes and lists schedules on a TestDatabase that each test instance
 * owns. Rows are counted through m_Db.Count, and values are read back through another schedule
 * that knows only the key. Reads after Open therefore show what was stored, not what the saving
 * instance holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welririx.Core;
using Xunit;

namespace Welririx.Resources.Tests
{
    /// <summary>
    /// Storing, opening, updating, deleting and listing schedules on a temporary database.
    /// </summary>
    public class StorageTests : IDisposable
    {
        private static readonly DateTime Start = new DateTime(2031, 3, 5, 9, 0, 0);
        private readonly TestDatabase m_Db = new TestDatabase();

        public void Dispose()
        {
            m_Db.Dispose();
        }

        private ITimeSchedule SavedSchedule(string comments)
        {
            // SkipDays 2 makes the saved NextScheduleDate two days after Start.
            ITimeSchedule schedule = m_Db.NewSchedule(TimeScheduleType.DAILY_1_DAY, Start);
            schedule.SkipDays = 2;
            schedule.Comments = comments;
            Result result = schedule.SaveTimeSchedule();
            Assert.True(result.IsSuccess, result.ToString());
            return schedule;
        }

        /// <summary>
        /// Only the key is set. The tests read stored values straight after, with no LoadByKey
        /// call.
        /// </summary>
        private ITimeSchedule Open(int key)
        {
            ITimeSchedule schedule = m_Db.NewSchedule();
            schedule.TimeScheduleKey = key;
            return schedule;
        }

        [Fact]
        public void SaveStoresANewScheduleWithItsNextDateAndOpensByKey()
        {
            ITimeSchedule saved = SavedSchedule("first");
            // Saving works out the next date before the row is stored.
            Assert.Equal(Start.AddDays(2), saved.NextScheduleDate);
            Assert.True(saved.TimeScheduleKey > 0);
            Assert.Equal(1L, m_Db.Count("TIMESCHEDULE"));

            ITimeSchedule opened = Open(saved.TimeScheduleKey);
            Assert.Equal(TimeScheduleType.DAILY_1_DAY, opened.ScheduleType);
            Assert.Equal(2, opened.SkipDays);
            Assert.Equal(Start, opened.StartingDate);
            Assert.Equal(Start.AddDays(2), opened.NextScheduleDate);
            Assert.Equal("first", opened.Comments);

            // Keys are handed out in sequence, each one above the last.
            Assert.Equal(saved.TimeScheduleKey + 1, SavedSchedule("second").TimeScheduleKey);
        }

        [Fact]
        public void SaveUpdatesAStoredSchedule()
        {
            int key = SavedSchedule("before").TimeScheduleKey;
            ITimeSchedule opened = Open(key);
            opened.Comments = "after";
            // Saving an opened schedule updates its row instead of adding one, so the count stays
            // at 1.
            Assert.True(opened.SaveTimeSchedule().IsSuccess);

            Assert.Equal("after", Open(key).Comments);
            Assert.Equal(1L, m_Db.Count("TIMESCHEDULE"));
        }

        [Fact]
        public void UpdateWritesOnlyTheChangedColumns()
        {
            int key = SavedSchedule("comment").TimeScheduleKey;
            ITimeSchedule first = Open(key);
            ITimeSchedule second = Open(key);
            first.SkipDays = 5;
            second.Comments = "changed";
            Assert.True(first.Update().IsSuccess);
            // Both instances were opened with SkipDays 2. If Update wrote every column, the second
            // call would set SkipDays back to 2 and lose the first change.
            Assert.True(second.Update().IsSuccess);

            ITimeSchedule opened = Open(key);
            Assert.Equal(5, opened.SkipDays);
            Assert.Equal("changed", opened.Comments);
        }

        [Fact]
        public void ScheduleTypeNothingIsRefused()
        {
            ITimeSchedule schedule = m_Db.NewSchedule(TimeScheduleType.Nothing, Start);
            Result result = schedule.SaveTimeSchedule();
            Assert.False(result.IsSuccess);
            // The code 3858000 marks the refusal, and no row is stored.
            Assert.True(result.HasCode(3858000L));
            Assert.Equal(0L, m_Db.Count("TIMESCHEDULE"));
        }

        [Fact]
        public void AFailedInsertRollsBackTheKeySequence()
        {
            // With the table dropped the insert fails. The test expects code 2031 and no row left
            // in ZEQ_TIMESCHEDULE.
            m_Db.Execute("DROP TABLE TIMESCHEDULE");
            ITimeSchedule schedule = m_Db.NewSchedule();
            schedule.StartingDate = Start;
            Result result = schedule.Add();
            Assert.True(result.HasCode(2031L));
            Assert.Equal(0L, m_Db.Count("ZEQ_TIMESCHEDULE"));
        }

        [Fact]
        public void OpeningAMissingKeyFindsNoData()
        {
            ITimeSchedule schedule = Open(42);
            Assert.True(schedule.LoadByKey().IsNoDataFound);
            // After the failed load, ScheduleType reads DAILY_1_DAY.
            Assert.Equal(TimeScheduleType.DAILY_1_DAY, schedule.ScheduleType);
        }

        [Fact]
        public void DeleteAndDeleteTimeScheduleRemoveTheRow()
        {
            Assert.True(Open(SavedSchedule("one").TimeScheduleKey).Delete().IsSuccess);
            ITimeSchedule two = SavedSchedule("two");
#pragma warning disable CS0618
            Assert.True(two.DeleteTimeSchedule().IsSuccess);
#pragma warning restore CS0618
            Assert.Equal(0L, m_Db.Count("TIMESCHEDULE"));
        }

        [Fact]
        public void DataValuesByColumnName()
        {
            ITimeSchedule schedule = m_Db.NewSchedule();
            // Column names match regardless of case.
            Assert.True(schedule.SetDataValue("skipdays", 4).IsSuccess);
            Assert.Equal(4, schedule.SkipDays);
            Assert.Equal(4, schedule.GetDataValue("SKIPDAYS"));
            Assert.True(schedule.SetDataValue("SCHEDTYPE", TimeScheduleType.WEEKLY).IsSuccess);
            // An enum value is stored as its number, so WEEKLY reads back as 3.
            Assert.Equal(3, schedule.GetDataValue("SCHEDTYPE"));

            Result result = schedule.SetDataValue("SKIPDAYS", "five");
            // A value of the wrong type is refused with code 28011, and the field keeps 4.
            Assert.True(result.HasCode(28011L));
            Assert.Equal(4, schedule.SkipDays);

            // An unknown column fails to set and reads back as null.
            Assert.False(schedule.SetDataValue("NOSUCHCOLUMN", 1).IsSuccess);
            Assert.Null(schedule.GetDataValue("NOSUCHCOLUMN"));
        }

        [Fact]
        public void IsEffectiveFollowsEffectiveAndExpireDates()
        {
            ITimeSchedule schedule = m_Db.NewSchedule();
            // With neither date set, the schedule counts as effective.
            Assert.True(schedule.IsEffective);
            schedule.EffectiveDate = DateTime.Now.AddDays(1);
            Assert.False(schedule.IsEffective);
            schedule.EffectiveDate = DateTime.Now.Date;
            Assert.True(schedule.IsEffective);
            schedule.ExpireDate = DateTime.Now.Date;
            // An expire date of today still counts as effective. Only yesterday ends it.
            Assert.True(schedule.IsEffective);
            schedule.ExpireDate = DateTime.Now.AddDays(-1);
            Assert.False(schedule.IsEffective);
        }

        [Fact]
        public void CollectionListsAllSchedulesOrTheOneWithItsKey()
        {
            ITimeScheduleCollection collection = m_Db.New<ITimeScheduleCollection>("Welririx.Resources.TimeScheduleCollection");
            // With no rows the load reports IsNoDataFound, as LoadByCondition does when it reads
            // nothing.
            Assert.True(collection.Load().IsNoDataFound);

            int first = SavedSchedule("one").TimeScheduleKey;
            int second = SavedSchedule("two").TimeScheduleKey;
            Assert.True(collection.Load().IsSuccess);
            List<ITimeSchedule> all = collection.Cast<ITimeSchedule>().ToList();
            // With no key set, Load matches every row, and the test expects the rows in key order.
            Assert.Equal(new[] { first, second }, all.Select(s => s.TimeScheduleKey));
            Assert.Equal(new[] { "one", "two" }, all.Select(s => s.Comments));

            // Once the key is set, Load filters on it, so only the second schedule comes back.
            collection.TimeScheduleKey = second;
            Assert.True(collection.Load().IsSuccess);
            Assert.Equal("two", Assert.Single(collection.Cast<ITimeSchedule>()).Comments);
        }
    }
}
