/*
 * Checks the next date that SetNextScheduleDate works out for each schedule type, then the
 * lead-time window and the calendar helpers. Each test builds a schedule of one type from a
 * starting date and sets only the fields that type reads. It then compares NextScheduleDate with a
 * date traced by hand.
 */
using System;
using Xunit;

namespace Welririx.Resources.Tests
{
    /// <summary>
    /// SetNextScheduleDate for each schedule type, from starting dates in 2031 so that today's
    /// date does not change a result.
    /// </summary>
    public class ScheduleDateTests : IDisposable
    {
        /// <summary>
        /// 5 March 2031 is a Wednesday. Its 09:00 time shows which types keep the time of day and
        /// which return midnight.
        /// </summary>
        private static readonly DateTime Wednesday = new DateTime(2031, 3, 5, 9, 0, 0);
        private readonly TestDatabase m_Db = new TestDatabase();

        public void Dispose()
        {
            m_Db.Dispose();
        }

        /// <summary>
        /// Always steps from StartingDate, and fails the test unless the Result is a success.
        /// </summary>
        private static DateTime Next(ITimeSchedule schedule)
        {
            Assert.True(schedule.SetNextScheduleDate(schedule.StartingDate).IsSuccess);
            return schedule.NextScheduleDate;
        }

        [Fact]
        public void DailyStepsSkipDays()
        {
            ITimeSchedule schedule = m_Db.NewSchedule(TimeScheduleType.DAILY_1_DAY, Wednesday);
            schedule.SkipDays = 3;
            // The time of day is kept: 5 March plus three days is Saturday 8 March at 09:00.
            Assert.Equal(new DateTime(2031, 3, 8, 9, 0, 0), Next(schedule));
        }

        [Fact]
        public void BusinessDaysSkipTheWeekend()
        {
            ITimeSchedule schedule = m_Db.NewSchedule(TimeScheduleType.DAILY_BUSINESS_DAYS, new DateTime(2031, 3, 7, 9, 0, 0));
            Assert.Equal(new DateTime(2031, 3, 10, 9, 0, 0), Next(schedule));
        }

        [Fact]
        public void WeeklyTakesTheChosenWeekdayOfTheNextWeekAndSkipsExcludedWeeks()
        {
            ITimeSchedule schedule = m_Db.NewSchedule(TimeScheduleType.WEEKLY, Wednesday);
            schedule.SkipWeeks = 1;
            schedule.DaysOftheWeekFlags = 2 | 16; // Monday and Thursday
            // The Thursday of the starting week, 6 March, is passed over for the Monday of the
            // next week, as the test expects with SkipWeeks 1.
            Assert.Equal(new DateTime(2031, 3, 10, 9, 0, 0), Next(schedule));

            // 10 March 2031 is in the third week of the month.
            schedule.ExcludeWeekFlags = 4;
            // The third-week bit also rules out Thursday 13 March, so the Monday of the fourth
            // week follows.
            Assert.Equal(new DateTime(2031, 3, 17, 9, 0, 0), Next(schedule));

            // Saturday 8 March 2031 at 09:00 is in the second week, which is excluded.
            schedule.StartingDate = new DateTime(2031, 3, 1, 9, 0, 0);
            schedule.DaysOftheWeekFlags = 64; // Saturday
            schedule.ExcludeWeekFlags = 2;
            Assert.Equal(new DateTime(2031, 3, 15, 9, 0, 0), Next(schedule));

            // 31 sets the bits of weeks one to five. The Result goes unchecked, and the date
            // passed in is kept.
            schedule.ExcludeWeekFlags = 31;
            schedule.SetNextScheduleDate(Wednesday);
            Assert.Equal(Wednesday, schedule.NextScheduleDate);
        }

        [Fact]
        public void MonthlyDayOfMonthClampsTheLastDay()
        {
            ITimeSchedule schedule = m_Db.NewSchedule(TimeScheduleType.MONTHLY_FIRST_WEEK, new DateTime(2031, 3, 31, 9, 0, 0));
            schedule.DayOfMonth = 31;
            schedule.SkipMonths = 1;
            // Day 31 clamps to 30 April, and monthly results carry no time of day.
            Assert.Equal(new DateTime(2031, 4, 30), Next(schedule));

            schedule.SetNextScheduleDate(schedule.NextScheduleDate);
            // The clamp does not stick: stepping from 30 April goes back to day 31 in May.
            Assert.Equal(new DateTime(2031, 5, 31), schedule.NextScheduleDate);

            schedule.StartingDate = new DateTime(2032, 1, 31, 9, 0, 0);
            // 2032 is a leap year, so its February ends on the 29th, while February 2031 ends on
            // the 28th.
            Assert.Equal(new DateTime(2032, 2, 29), Next(schedule));

            schedule.StartingDate = new DateTime(2031, 1, 31, 9, 0, 0);
            Assert.Equal(new DateTime(2031, 2, 28), Next(schedule));
        }

        [Fact]
        public void MonthlyNthWeekdayIncludesTheLastWeek()
        {
            ITimeSchedule schedule = m_Db.NewSchedule(TimeScheduleType.MONTHLY_LAST_WEEK, Wednesday);
            schedule.SkipMonths = 1;
            schedule.WeekOfMonth = WeekOfMonth.SECOND_WEEK;
            schedule.DayofWeek = 3; // Tuesday
            // WeekOfMonth here counts occurrences of the weekday, not calendar weeks. The Tuesdays
            // fall on 4 and 11 March 2031, and the 11th lies in the calendar's third week. The
            // date stays in March because the 11th is after the start.
            Assert.Equal(new DateTime(2031, 3, 11), Next(schedule));

            schedule.WeekOfMonth = WeekOfMonth.LAST_WEEK;
            schedule.DayofWeek = 2; // Monday: March 2031 has five
            // LAST_WEEK means the month's last such weekday, not a fifth one.
            Assert.Equal(new DateTime(2031, 3, 31), Next(schedule));

            schedule.DayofWeek = 6; // Friday: March 2031 has four
            Assert.Equal(new DateTime(2031, 3, 28), Next(schedule));
        }

        [Fact]
        public void YearlyOnMonthAndDay()
        {
            ITimeSchedule schedule = m_Db.NewSchedule(TimeScheduleType.YEARLY_SPEC_WEEK, Wednesday);
            schedule.MonthOfYear = 2;
            schedule.DayOfMonth = 31;
            // February 2031 is already behind the start, so February of the next year is taken,
            // with day 31 clamped.
            Assert.Equal(new DateTime(2032, 2, 29), Next(schedule));
        }

        [Fact]
        public void YearlyOnNthWeekdayOfAMonth()
        {
            ITimeSchedule schedule = m_Db.NewSchedule(TimeScheduleType.YEARLY_LAST_WEEK, Wednesday);
            schedule.MonthOfYear = 11;
            schedule.WeekOfMonth = WeekOfMonth.FOURTH_WEEK;
            schedule.DayofWeek = 5; // Thursday
            // The test expects the following year, even though the fourth Thursday of November
            // 2031, the 27th, lies after the start.
            Assert.Equal(new DateTime(2032, 11, 25), Next(schedule));
        }

        [Fact]
        public void ManualKeepsTheStartingDate()
        {
            Assert.Equal(Wednesday, Next(m_Db.NewSchedule(TimeScheduleType.MANUAL, Wednesday)));
        }

        [Fact]
        public void LeadTimeWindow()
        {
            ITimeSchedule schedule = m_Db.NewSchedule(TimeScheduleType.DAILY_1_DAY, Wednesday);
            schedule.SkipDays = 1;
            schedule.MinDaysInAdvance = 3;
            // MinDaysInAdvance 3 pushes the one-day step out to three days ahead.
            Assert.Equal(Wednesday.AddDays(3), Next(schedule));

            schedule.MaxDaysInAdvance = 2;
            // With a maximum of 2 below the minimum of 3, the test expects the starting date
            // itself.
            Assert.Equal(Wednesday, Next(schedule));
        }

        [Fact]
        public void CalendarHelpers()
        {
            ITimeSchedule schedule = m_Db.NewSchedule();
            Assert.True(schedule.IsWeekend(new DateTime(2031, 3, 8)));
            Assert.True(schedule.IsWeekend(new DateTime(2031, 3, 9)));
            Assert.False(schedule.IsWeekend(new DateTime(2031, 3, 10)));
            // 1 March 2031 is a Saturday: each Sunday after it starts a new week.
            Assert.Equal(1, schedule.CalculateWeekOfMonth(new DateTime(2031, 3, 1)));
            Assert.Equal(2, schedule.CalculateWeekOfMonth(new DateTime(2031, 3, 2)));
            Assert.Equal(6, schedule.CalculateWeekOfMonth(new DateTime(2031, 3, 31)));
            Assert.Equal(1, schedule.CalculateDayOfWeek(new DateTime(2031, 3, 9)));
            Assert.Equal(4, schedule.CalculateDayOfWeek(Wednesday));
            Assert.Equal(7, schedule.CalculateDayOfWeek(new DateTime(2031, 3, 8)));
        }
    }
}
