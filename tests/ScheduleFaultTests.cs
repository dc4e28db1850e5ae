/*
 * Checks that the schedule calculation ends, that repeats stop at their until time, and that
 * business days step over stored holidays. AssertReturns runs the call under a time limit. A loop
 * that never ends then fails the test instead of hanging the run.
 */
using System;
using System.Threading.Tasks;
using Xunit;

namespace Welririx.Resources.Tests
{
    /// <summary>
    /// The three mended faults of the schedule calculation.
    /// </summary>
    public class ScheduleFaultTests : IDisposable
    {
        private readonly TestDatabase m_Db = new TestDatabase();

        public void Dispose()
        {
            m_Db.Dispose();
        }

        private static void AssertReturns(ITimeSchedule schedule)
        {
            // Task.Run puts the call on a pool thread, and Wait gives up after 20 seconds. A call
            // that times out keeps running, and its Result is not checked.
            Assert.True(Task.Run(() => schedule.SetNextScheduleDate(schedule.StartingDate)).Wait(TimeSpan.FromSeconds(20)), "SetNextScheduleDate did not return");
        }

        [Fact]
        public void CatchUpEndsWhenAStepDoesNotMoveTheDate()
        {
            ITimeSchedule repeats = m_Db.NewSchedule(TimeScheduleType.MANUAL, new DateTime(2026, 12, 1, 9, 0, 0));
            repeats.TaskRepeat = "Y";
            repeats.RepeatMinutes = 30;
            repeats.RepeatUntilTime = new DateTime(2026, 12, 1, 17, 0, 0);
            AssertReturns(repeats);
            // The expected date is one 30-minute step past the 17:00 until time.
            Assert.Equal(new DateTime(2026, 12, 1, 17, 30, 0), repeats.NextScheduleDate);

            // With DayOfMonth 31, February 2025 clamps to the 28th, since 2025 is not a leap year.
            ITimeSchedule monthly = m_Db.NewSchedule(TimeScheduleType.MONTHLY_FIRST_WEEK, new DateTime(2025, 1, 5));
            monthly.DayOfMonth = 31;
            monthly.SkipMonths = 1;
            monthly.MaxDaysInAdvance = 30;
            AssertReturns(monthly);
            // 31 March is 31 days after 28 February, past the 30-day window.
            Assert.Equal(new DateTime(2025, 2, 28), monthly.NextScheduleDate);
        }

        [Fact]
        public void RepeatsStopAtTheUntilTimeAndGoOnToTheNextDay()
        {
            ITimeSchedule schedule = m_Db.NewSchedule(TimeScheduleType.DAILY_1_DAY, new DateTime(2031, 3, 5, 9, 0, 0));
            schedule.SkipDays = 1;
            schedule.TaskRepeat = "Y";
            schedule.RepeatMinutes = 60;
            schedule.RepeatUntilTime = new DateTime(2031, 3, 5, 12, 0, 0);
            Assert.True(schedule.SetNextScheduleDate(schedule.StartingDate).IsSuccess);
            // Each call steps one hour from the date passed in. 12:00 equals the until time and is
            // still returned.
            Assert.Equal(new DateTime(2031, 3, 5, 10, 0, 0), schedule.NextScheduleDate);
            // After the last repeat, the test expects the next day at 01:00 rather than at the
            // starting time.
            foreach (DateTime expected in new[] { new DateTime(2031, 3, 5, 11, 0, 0), new DateTime(2031, 3, 5, 12, 0, 0), new DateTime(2031, 3, 6, 1, 0, 0) })
            {
                Assert.True(schedule.SetNextScheduleDate(schedule.NextScheduleDate).IsSuccess);
                Assert.Equal(expected, schedule.NextScheduleDate);
            }
        }

        [Fact]
        public void BusinessDaysSkipStoredHolidays()
        {
            IHoliday holiday = m_Db.New<IHoliday>("Welririx.Resources.Holiday");
            holiday.HolidayDate = new DateTime(2031, 3, 6);
            Assert.True(holiday.Add().IsSuccess);

            ITimeSchedule schedule = m_Db.NewSchedule(TimeScheduleType.DAILY_BUSINESS_DAYS, new DateTime(2031, 3, 5, 9, 0, 0));
            Assert.True(schedule.SetNextScheduleDate(schedule.StartingDate).IsSuccess);
            // Thursday 6 March is a stored holiday, so the business day after Wednesday is Friday,
            // still at 09:00.
            Assert.Equal(new DateTime(2031, 3, 7, 9, 0, 0), schedule.NextScheduleDate);
        }
    }
}
