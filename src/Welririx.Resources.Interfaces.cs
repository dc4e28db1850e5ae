/*
 * Declares what callers can reach, through interfaces alone, of a time schedule, a schedule
 * collection, a holiday and a holiday collection. Each extends IComponent, so the same objects are
 * also stored, opened and deleted through Add, Update, Delete and LoadByKey. The tests create them
 * by full class name and use nothing beyond these members.
 */
using System;
using System.Collections;
using Welririx.Core;

namespace Welririx.Resources
{
    public interface ITimeScheduleBase : IComponent
    {
        string Comments { get; set; }
        short DayOfMonth { get; set; }
        int DayofWeek { get; set; }
        /// <summary>
        /// A bit for each weekday: the weekly tests use 2 for Monday, 16 for Thursday and 64 for
        /// Saturday. ExcludeWeekFlags also has one bit per week of the month, with 2 for the second
        /// week and 4 for the third.
        /// </summary>
        int DaysOftheWeekFlags { get; set; }
        DateTime EffectiveDate { get; set; }
        int ExcludeWeekFlags { get; set; }
        DateTime ExpireDate { get; set; }
        int MaxDaysInAdvance { get; set; }
        int MigrationSourceKey { get; set; }
        int MinDaysInAdvance { get; set; }
        short MonthOfYear { get; set; }
        DateTime NextScheduleDate { get; set; }
        int RepeatHours { get; set; }
        int RepeatMinutes { get; set; }
        int RepeatUntilHours { get; set; }
        int RepeatUntilMin { get; set; }
        DateTime RepeatUntilTime { get; set; }
        TimeScheduleType ScheduleType { get; set; }
        int SkipDays { get; set; }
        int SkipMonths { get; set; }
        int SkipWeeks { get; set; }
        DateTime StartingDate { get; set; }
        string TaskRepeat { get; set; }
        int TimeScheduleKey { get; set; }
        WeekOfMonth WeekOfMonth { get; set; }
        DateTime YearlyDate { get; set; }
        bool IsEffective { get; }
    }

    public interface ITimeSchedule : ITimeScheduleBase
    {
        Result SetNextScheduleDate();
        /// <summary>
        /// Takes the date to step from. The tests pass either StartingDate or the previous
        /// NextScheduleDate, then read the new date from NextScheduleDate.
        /// </summary>
        Result SetNextScheduleDate(DateTime startingDate);
        bool IsHoliday(DateTime dtInputDateTime);
        bool IsWeekend(DateTime dtInputDateTime);
        bool IsFollowByBusinessDay(DateTime dtInputDateTime);
        /// <summary>
        /// The tests expect week 1 to hold the 1st and each Sunday to start a new week, so 31 March
        /// 2031 is week 6. CalculateDayOfWeek runs from 1 for Sunday to 7 for Saturday.
        /// </summary>
        int CalculateWeekOfMonth(DateTime dtInputDateTime);
        int CalculateDayOfWeek(DateTime dtInputDateTime);
        Result SaveTimeSchedule();
        [Obsolete("This method has been deprecated, use the Delete method")]
        Result DeleteTimeSchedule();
    }

    public interface ITimeScheduleCollectionBase : IComponent, IEnumerable
    {
        int TimeScheduleKey { get; set; }
        Result Load();
    }

    public interface ITimeScheduleCollection : ITimeScheduleCollectionBase
    {
    }

    public interface IHoliday : IComponent
    {
        DateTime HolidayDate { get; set; }
    }

    public interface IHolidayCollection : IComponent, IEnumerable
    {
        Result LoadByDateRange(DateTime from, DateTime to);
    }
}
