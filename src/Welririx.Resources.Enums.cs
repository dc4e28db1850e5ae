namespace Welririx.Resources
{
    /// <summary>
    /// How a schedule repeats. SetScheduleDate passes the values 1 to 7 to its helpers.
    /// </summary>
    public enum TimeScheduleType
    {
        Nothing = -1,
        DAILY_1_DAY = 1,
        DAILY_BUSINESS_DAYS = 2,
        WEEKLY = 3,
        MONTHLY_FIRST_WEEK = 4,
        MONTHLY_LAST_WEEK = 5,
        YEARLY_SPEC_WEEK = 6,
        YEARLY_LAST_WEEK = 7,
        MANUAL = 8
    }

    /// <summary>
    /// The week of the month of a schedule; the fifth is the month's last week.
    /// </summary>
    public enum WeekOfMonth
    {
        Nothing = -1,
        FIRST_WEEK = 1,
        SECOND_WEEK = 2,
        THIRD_WEEK = 3,
        FOURTH_WEEK = 4,
        LAST_WEEK = 5
    }

    public enum TimeScheduleWeek
    {
        FIRST_WEEK = 1,
        SECOND_WEEK = 2,
        THIRD_WEEK = 3,
        FOURTH_WEEK = 4,
        LAST_WEEK = 5
    }

    public enum TimeScheduleMonth
    {
        JANUARY = 1,
        FEBRUARY = 2,
        MARCH = 3,
        APRIL = 4,
        MAY = 5,
        JUNE = 6,
        JULY = 7,
        AUGUST = 8,
        SEPTEMBER = 9,
        OCTOBER = 10,
        NOVEMBER = 11,
        DECEMBER = 12
    }

    public enum TimeScheduleMonthDays
    {
        LAST_DAY_OF_THE_MONTH = 31
    }
}
