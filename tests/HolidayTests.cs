/*
 * Stores three holidays before each test, then checks that a date-range load and the holiday
 * checks of a schedule both see them. xUnit builds a new instance for each test, so each test gets
 * its own TestDatabase. Dispose releases it.
 */
using System;
using System.Linq;
using Welririx.Core;
using Xunit;

namespace Welririx.Resources.Tests
{
    /// <summary>
    /// Stored holidays, and the calendar checks of TimeSchedule that read them.
    /// </summary>
    public class HolidayTests : IDisposable
    {
        private readonly TestDatabase m_Db = new TestDatabase();

        public HolidayTests()
        {
            foreach (DateTime date in new[] { new DateTime(2031, 3, 6), new DateTime(2031, 7, 4), new DateTime(2032, 1, 1) })
            {
                IHoliday holiday = m_Db.New<IHoliday>("Welririx.Resources.Holiday");
                holiday.HolidayDate = date;
                Result result = holiday.Add();
                // The result text is the assert message, so a failed store shows the gathered
                // messages.
                Assert.True(result.IsSuccess, result.ToString());
            }
        }

        public void Dispose()
        {
            m_Db.Dispose();
        }

        [Fact]
        public void LoadByDateRangeReturnsTheHolidaysInTheRange()
        {
            IHolidayCollection holidays = m_Db.New<IHolidayCollection>("Welririx.Resources.HolidayCollection");
            // Both ends of the range count: a range from one stored holiday to the next returns
            // both in date order and leaves out 1 January 2032.
            Assert.True(holidays.LoadByDateRange(new DateTime(2031, 3, 6), new DateTime(2031, 7, 4)).IsSuccess);
            Assert.Equal(new[] { new DateTime(2031, 3, 6), new DateTime(2031, 7, 4) }, holidays.Cast<IHoliday>().Select(h => h.HolidayDate));

            // A range that falls between the holidays gives IsNoDataFound and leaves the
            // collection empty, with nothing kept from the earlier load.
            Assert.True(holidays.LoadByDateRange(new DateTime(2031, 3, 7), new DateTime(2031, 7, 3)).IsNoDataFound);
            Assert.Empty(holidays.Cast<IHoliday>());
        }

        [Fact]
        public void IsHolidayOnAStoredHolidayOnly()
        {
            ITimeSchedule schedule = m_Db.NewSchedule();
            // The time of day is ignored when the date is matched.
            Assert.True(schedule.IsHoliday(new DateTime(2031, 3, 6, 9, 0, 0)));
            Assert.False(schedule.IsHoliday(new DateTime(2031, 3, 7)));
        }

        [Fact]
        public void IsFollowByBusinessDay()
        {
            ITimeSchedule schedule = m_Db.NewSchedule();
            // 10 March 2031 is a Monday followed by an ordinary Tuesday. The 7th is a Friday
            // followed by a Saturday. The 5th is a Wednesday followed by the stored holiday on the
            // 6th.
            Assert.True(schedule.IsFollowByBusinessDay(new DateTime(2031, 3, 10)));
            Assert.False(schedule.IsFollowByBusinessDay(new DateTime(2031, 3, 7)));
            Assert.False(schedule.IsFollowByBusinessDay(new DateTime(2031, 3, 5)));
        }
    }
}
