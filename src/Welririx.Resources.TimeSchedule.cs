/*
 * Computes and stores the next run time of a recurring schedule entity. Its settings are inherited
 * properties: schedule type, skip counts, weekday and excluded-week bit flags, day, week and month
 * targets, an advance-day window and an intra-day repeat interval. SetNextScheduleDate drives the
 * work. SetScheduleDate seeds NextScheduleDate with the start date, dispatches on ScheduleType to
 * a daily, weekly, monthly or yearly helper, then applies the repeat interval. The public method
 * repeats this until the date passes the current time or stops moving forward. The helpers share
 * IsDateWithinRange, CheckDateForRepeatTask and the two Calculate methods, and all read
 * NextScheduleDate, so it must be set before they run. Add, Update and Delete wrap the base
 * persistence calls in named transactions, and Add refreshes NextScheduleDate first.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Schema;
using System.Xml.Serialization;
using Welririx.Core;
using Welririx.Core.Business;

namespace Welririx.Resources
{
	/// <summary>
	/// Contains the declaration and definition of the TimeSchedule entity.
	/// </summary>
    [Serializable]
    public class TimeSchedule : TimeScheduleBase, ITimeSchedule
	{
        #region TimeScheduleType Days of the week Enums

        /// <summary>
        /// Weekday bit flags read from DaysOftheWeekFlags. Each is 1 shifted left by one less than
        /// its day's CalculateDayOfWeek number (Sunday 1 gives 1, Monday 2 gives 2, Saturday 7
        /// gives 64). So a stored value of 42 selects Monday, Wednesday and Friday (2 + 8 + 32).
        /// </summary>
        private const int m_SUNDAY = 1;
        private const int m_MONDAY = 2;
        private const int m_TUESDAY = 4;
        private const int m_WEDNESDAY = 8;
        private const int m_THURSDAY = 16;
        private const int m_FRIDAY = 32;
        private const int m_SATURDAY = 64;

        #endregion

        #region ExcludeWeekOfMonth Skip Flag Enums

        /// <summary>
        /// Week-of-month bits read from ExcludeWeekFlags, matching CalculateWeekOfMonth results 1
        /// to 5. All five together sum to 31, which GetWeeklyScheduleDate refuses outright. Week 6
        /// has no bit, so it can never be excluded.
        /// </summary>
        private const int m_EXCLUDE_FIRST = 1;
        private const int m_EXCLUDE_SECOND = 2;
        private const int m_EXCLUDE_THIRD = 4;
        private const int m_EXCLUDE_FOURTH = 8;
        private const int m_EXCLUDE_FIFTH = 16;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeSchedule"/> class.
        /// </summary>
        public TimeSchedule()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeSchedule"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        public TimeSchedule(SerializationInfo info, StreamingContext context)
            : base (info, context) { }
        #endregion

        #region Public Functions
        /// <summary>
        /// Sets the next schedule date.
        /// </summary>
        /// <returns></returns>
        public Result SetNextScheduleDate()
        {
            // The start is the current clock time; the overload's catch-up loop only repeats when
            // a computed date is still not later than DateTime.Now.
            return SetNextScheduleDate(DateTime.Now);
        }

        /// <summary>
        /// Sets the next schedule date.
        /// </summary>
        /// <param name="startingDate">The starting date.</param>
        /// <returns></returns>
        public Result SetNextScheduleDate(DateTime startingDate)
        {
            Result result = Result.Success;

            // One step from startingDate. When no date can be found, SetScheduleDate leaves
            // NextScheduleDate equal to startingDate rather than clearing it.
            result = this.SetScheduleDate(startingDate);
            DateTime dtStepStart = startingDate;
            // Each pass restarts from the date just found, walking a start in the past forward
            // step by step until NextScheduleDate is later than DateTime.Now, which is re-read
            // every pass. The first condition ends the loop when a step does not move the date
            // forward, as after a failed step. Example, daily with SkipDays 1, no window and no
            // repeat, start three days ago at 08:00: passes give two days ago, yesterday, then
            // today 08:00 if that is not yet later than now, and tomorrow 08:00 ends it.
            while ((this.NextScheduleDate > dtStepStart) && (this.NextScheduleDate <= DateTime.Now) && (result.IsSuccess))
            {
                dtStepStart = this.NextScheduleDate;
                result = this.SetScheduleDate(dtStepStart);
            }

            // SetScheduleDate never changes its Result from Success, so a failed step shows only
            // as NextScheduleDate not moving, not in this value.
            return result;
        }

        /// <summary>
        /// Sets the schedule date.
        /// </summary>
        /// <param name="startingDate">The starting date.</param>
        /// <returns></returns>
        private Result SetScheduleDate(DateTime startingDate)
        {
            Result result = Result.Success;

            // A year-1 date (DateTime.MinValue) is the "no date" marker in every method of this
            // class; helpers output it on failure and IsDateWithinRange reads it as an open bound.
            DateTime noDate = new DateTime(1, 1, 1);
            DateTime dtSchedDate = noDate;

            // Seeded before dispatch because every helper called with bUseLastScheduleDate true
            // starts from NextScheduleDate when it holds a date. CheckDateForRepeatTask also
            // measures its cut-off from it. It is the value kept when no date is found below.
            this.NextScheduleDate = startingDate;

            switch (this.ScheduleType)
            {
                // The helpers compare nFlag against (int)TimeScheduleType values; a flag they do
                // not handle sends them to their default branch and yields noDate. The helpers'
                // bool result is not read here; the noDate output is the failure signal.
                case TimeScheduleType.DAILY_1_DAY:
                    // Every case passes true and false for the two mode flags. So the helpers
                    // start from NextScheduleDate and measure their advance window from
                    // startingDate, not from DateTime.Now.
                    this.GetDailyScheduleDate(startingDate, (int)TimeScheduleType.DAILY_1_DAY, true, false, out dtSchedDate);
                    break;
                case TimeScheduleType.DAILY_BUSINESS_DAYS:
                    this.GetDailyScheduleDate(startingDate, (int)TimeScheduleType.DAILY_BUSINESS_DAYS, true, false, out dtSchedDate);
                    break;
                case TimeScheduleType.WEEKLY:
                    this.GetWeeklyScheduleDate(startingDate, (int)TimeScheduleType.WEEKLY, true, false, out dtSchedDate);
                    break;
                case TimeScheduleType.MONTHLY_FIRST_WEEK:
                    this.GetMonthlyScheduleDate(startingDate, (int)TimeScheduleType.MONTHLY_FIRST_WEEK, true, false, out dtSchedDate);
                    break;
                case TimeScheduleType.MONTHLY_LAST_WEEK:
                    this.GetMonthlyScheduleDate(startingDate, (int)TimeScheduleType.MONTHLY_LAST_WEEK, true, false, out dtSchedDate);
                    break;
                case TimeScheduleType.YEARLY_SPEC_WEEK:
                    this.GetYearlyScheduleDate(startingDate, (int)TimeScheduleType.YEARLY_SPEC_WEEK, true, false, out dtSchedDate);
                    break;
                case TimeScheduleType.YEARLY_LAST_WEEK:
                    this.GetYearlyScheduleDate(startingDate, (int)TimeScheduleType.YEARLY_LAST_WEEK, true, false, out dtSchedDate);
                    break;
                case TimeScheduleType.MANUAL:
                    // MANUAL keeps startingDate unchanged, so only the repeat interval below can
                    // move it. Without a repeat, the catch-up loop sees no forward move and stops
                    // after one step.
                    dtSchedDate = startingDate;
                    break;
            }

            #region Schedule Date Insertion for Repeated Task

            // Only a found date is processed. A ScheduleType not listed in the switch leaves
            // dtSchedDate at noDate, so NextScheduleDate keeps the start value.
            if(noDate.CompareTo( dtSchedDate ) != 0 )
            {
                string strRepeatTask = this.TaskRepeat;

                int iRepeatMinutes = this.RepeatMinutes;
                int iRepeatHours = this.RepeatHours;
                DateTime dtUntilTime = this.RepeatUntilTime;
                int iUntilHours = this.RepeatUntilHours;
                int iUntilMin = this.RepeatUntilMin;
                DateTime dtNull = new DateTime(1, 1, 1, 0, 0, 0);
                DateTime dtUntilDate = new DateTime(1, 1, 1);
            
                // The until limit is built on the found date's day. It starts at midnight, adds
                // RepeatUntilTime's hour and minute when that time is set, then RepeatUntilHours
                // and RepeatUntilMin on top. Until time 17:00 with RepeatUntilHours 2 gives 19:00.
                // With none of the three set the limit is midnight, so any later time skips the
                // repeat.
                dtUntilDate = dtSchedDate.Date;

                if (dtUntilTime != dtNull)
                {
                    dtUntilDate = dtUntilDate.AddHours(dtUntilTime.Hour);
                    dtUntilDate = dtUntilDate.AddMinutes(dtUntilTime.Minute);
                }
                if (iUntilHours > 0)
                {
                    dtUntilDate = dtUntilDate.AddHours(iUntilHours);
                }
                if (iUntilMin > 0)
                {
                    dtUntilDate = dtUntilDate.AddMinutes(iUntilMin);
                }

                // The offset applies only when TaskRepeat is exactly "Y" and the found date is not
                // past the limit: found 09:00, RepeatMinutes 30, limit 17:00 gives 09:30. While
                // one more repeat fits, the helpers return NextScheduleDate itself, so this
                // addition moves a repeating schedule within a day. When it no longer fits, the
                // helper returns midnight of its next day and the offset is added to that, giving
                // 00:30 with a 30-minute interval.
                if (strRepeatTask == "Y" && (dtSchedDate <= dtUntilDate))
                {
                    if (iRepeatMinutes > 0)
                    {
                        dtSchedDate = dtSchedDate.AddMinutes(iRepeatMinutes);
                    }
                    if (iRepeatHours > 0)
                    {
                        dtSchedDate = dtSchedDate.AddHours(iRepeatHours);
                    }
                }

                // SetNextScheduleDate compares this stored value with the step's start to decide
                // whether to take another step.
                this.NextScheduleDate = dtSchedDate;
            }

            #endregion

            return result;
        }

        /// <summary>
        /// Determines whether the specified input date time is holiday.
        /// </summary>
        /// <param name="dtInputDateTime">The input date time.</param>
        /// <returns>
        /// 	<c>true</c> if [is holiday] [the specified input date time]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsHoliday(DateTime dtInputDateTime)
        {
            Result result = Result.Success;

            // The whole calendar year of the input is requested, so a holiday from another year is
            // not among the rows compared below.
            DateTime dtMinDateTime = new DateTime(dtInputDateTime.Year, 1, 1);
            DateTime dtMaxDateTime = new DateTime(dtInputDateTime.Year, 12, 31);

            // The collection is created by name through ServerApplication.NewComponent with this
            // entity's UserInfo. A fresh one is loaded on every call, so the business-day search
            // in GetDailyScheduleDate makes one load per candidate day.
            IHolidayCollection colHoliday = (IHolidayCollection)ServerApplication.NewComponent("Welririx.Resources.HolidayCollection", null, this.UserInfo);

            result = colHoliday.LoadByDateRange(dtMinDateTime, dtMaxDateTime);

            // A failed load and an empty result both count as "not a holiday".
            if (result.IsSuccess && !result.IsNoDataFound)
            {
                foreach (IHoliday objHoliday in colHoliday)
                {
                    // Only month and day are compared, and the first match returns at once.
                    if ((dtInputDateTime.Month == objHoliday.HolidayDate.Month) && (dtInputDateTime.Day == objHoliday.HolidayDate.Day)) return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified input date time is weekend.
        /// </summary>
        /// <param name="dtInputDateTime">The input date time.</param>
        /// <returns>
        /// 	<c>true</c> if [is weekend] [the specified input date time]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsWeekend(DateTime dtInputDateTime)
        {
            // Enum member names do not change with culture, so comparing against the English names
            // is stable whatever the thread's culture.
            string strDay = dtInputDateTime.DayOfWeek.ToString();

            if ((strDay.CompareTo("Saturday") == 0) || (strDay.CompareTo("Sunday") == 0)) return true;

            return false;
        }

        /// <summary>
        /// Determines whether [is follow by business day] [the specified input date time].
        /// </summary>
        /// <param name="dtInputDateTime">The input date time.</param>
        /// <returns>
        /// 	<c>true</c> if [is follow by business day] [the specified input date time]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsFollowByBusinessDay(DateTime dtInputDateTime)
        {
            // Only the single next day is checked: a Friday input returns false because Saturday
            // is a weekend, and the following Monday is never looked at.
            DateTime dtEval = dtInputDateTime.AddDays(1);

            if (!IsHoliday(dtEval) && !IsWeekend(dtEval)) return true;

            return false;
        }

        /// <summary>
        /// Calculates the week of month.
        /// </summary>
        /// <param name="dtInputDateTime">The input date time.</param>
        /// <returns></returns>
        public int CalculateWeekOfMonth(DateTime dtInputDateTime)
        {
            // Weeks are counted by the Sundays met after the 1st of the month, up to the input's
            // date; its time of day is not counted. Example: in a month
            // starting on Wednesday, the 1st to 4th are week 1 and Sunday the 5th starts week 2.
            int iWeek = 1;
            int year = dtInputDateTime.Year;
            int month = dtInputDateTime.Month;
            string dateDay;

            DateTime dtTemp = new DateTime(year, month, 1);

            // The result runs from 1 to 6. A 31-day month starting on a Saturday has Sundays on
            // the 2nd, 9th, 16th, 23rd and 30th, so its 30th and 31st are week 6, which the weekly
            // exclusion flags cannot name.
            while (dtTemp < dtInputDateTime.Date)
            {
                dtTemp = dtTemp.AddDays(1);
                dateDay = dtTemp.DayOfWeek.ToString();

                if (dateDay.CompareTo("Sunday") == 0) iWeek = iWeek + 1;
            }

            return iWeek;
        }

        /// <summary>
        /// Calculates the day of week.
        /// </summary>
        /// <param name="dtInputDateTime">The input date time.</param>
        /// <returns></returns>
        public int CalculateDayOfWeek(DateTime dtInputDateTime)
        {
            // The result is 1 for Sunday through 7 for Saturday, equal to (int)DayOfWeek + 1. This
            // is the numbering the DayofWeek setting and the m_ weekday flags use. The starting 0
            // is kept only for a name the switch does not list.
            string strDay = dtInputDateTime.DayOfWeek.ToString();

            int iRtnDayofWeek = 0;

            switch (strDay)
            {
                case "Sunday":
                    iRtnDayofWeek = 1;
                    break;
                case "Monday":
                    iRtnDayofWeek = 2;
                    break;
                case "Tuesday":
                    iRtnDayofWeek = 3;
                    break;
                case "Wednesday":
                    iRtnDayofWeek = 4;
                    break;
                case "Thursday":
                    iRtnDayofWeek = 5;
                    break;
                case "Friday":
                    iRtnDayofWeek = 6;
                    break;
                case "Saturday":
                    iRtnDayofWeek = 7;
                    break;
            }

            return iRtnDayofWeek;
        }

        /// <summary>
        /// Saves the time schedule.
        /// </summary>
        /// <returns></returns>
        public Result SaveTimeSchedule()
        {
            Result result = Result.Success;

            // A positive TimeScheduleKey is taken as an already stored row and updated; zero or a
            // negative key inserts. Only the Add path recalculates NextScheduleDate before
            // writing, while Update stores whatever NextScheduleDate holds.
            if (this.TimeScheduleKey > 0)
            {
                result = this.Update();
            }
            else
            {
                result = this.Add();
            }

            return result;
        }

        /// <summary>
        /// Deletes the time schedule.
        /// </summary>
        /// <returns></returns>
        [Obsolete("This method has been deprecated, use the Delete method")]
        public Result DeleteTimeSchedule()
        {
            // Forwards to Delete, so the same transaction and error handling apply.
            return this.Delete();
        }

        #endregion

        #region Private Support Functions

        /// <summary>
        /// Gets the daily schedule date.
        /// </summary>
        /// <param name="dtInputDateTime">The input date time.</param>
        /// <param name="nFlag">The n flag.</param>
        /// <param name="bUseLastScheduleDate">if set to <c>true</c> [use last schedule date].</param>
        /// <param name="bUsePrevDateTime">if set to <c>true</c> [use prev date time].</param>
        /// <param name="dtOutputDateTime">The dt output date time.</param>
        /// <returns></returns>
        private bool GetDailyScheduleDate(DateTime dtInputDateTime, int nFlag, bool bUseLastScheduleDate, bool bUsePrevDateTime, out DateTime dtOutputDateTime)
        {
            // Settings are read once into locals; nSkipDays is later overwritten with 1 for the
            // business-days type.
            int nSkipDays = this.SkipDays;
            int nMinDaysInAdvance = this.MinDaysInAdvance;
            int nMaxDaysInAdvance = this.MaxDaysInAdvance;

            DateTime noDate = new DateTime(1, 1, 1);
            DateTime dtMinDateTime = noDate;
            DateTime dtMaxDateTime = noDate;

            bool bSetDateValid = false;
            bool bStopProcess = false;

            // The start point defaults to StartingDate. It becomes the input when only
            // bUsePrevDateTime is set, and NextScheduleDate when bUseLastScheduleDate is set and
            // NextScheduleDate holds a date. That test runs second, so it wins. From
            // SetScheduleDate it is the step's start date.
            dtOutputDateTime = this.StartingDate;

            if (bUseLastScheduleDate != true)
            {
                if (bUsePrevDateTime != false)
                {
                    dtOutputDateTime = dtInputDateTime;
                }
            }

            if (bUseLastScheduleDate && (noDate.CompareTo(this.NextScheduleDate) != 0))
            {
                dtOutputDateTime = this.NextScheduleDate;
            }

            // The window is measured from the input when bUseLastScheduleDate is set, else from
            // the current time. The min bound is always set, as the input itself when
            // MinDaysInAdvance is 0. The max bound stays open (noDate) when MaxDaysInAdvance is 0.
            // Example: input Monday 08:00, Min 2, Max 10 gives Wednesday 08:00 to the following
            // week's Thursday 08:00.
            if (bUseLastScheduleDate)
            {
                dtMinDateTime = dtInputDateTime.AddDays(nMinDaysInAdvance);

                if (nMaxDaysInAdvance != 0)
                {
                    dtMaxDateTime = dtInputDateTime.AddDays(nMaxDaysInAdvance);
                }
            }
            else
            {
                dtMinDateTime = DateTime.Now.AddDays(nMinDaysInAdvance);

                if (nMaxDaysInAdvance != 0)
                {
                    dtMaxDateTime = DateTime.Now.AddDays(nMaxDaysInAdvance);
                }
            }

            // An inverted window with both ends set cannot contain any date, so noDate is
            // returned. A zero at either end skips this check.
            if ((nMinDaysInAdvance != 0) && (nMaxDaysInAdvance != 0) && (nMinDaysInAdvance > nMaxDaysInAdvance))
            {
                dtOutputDateTime = noDate;
                return false;
            }

            // Runs only when both mode flags are false, the type is DAILY_1_DAY and the input is
            // in the past. Days from the start point to now are counted and reduced modulo
            // SkipDays, so that stepping from the backed-off date keeps the start's cadence.
            // Same-year example: start on day-of-year 10, now day 25, SkipDays 7 gives iDays 15,
            // remainder 1. The start point becomes now minus 1 day, and the loop's first step
            // lands on now plus 6 days, which is day 31, in step with 10, 17, 24.
            if (bUseLastScheduleDate != true && bUsePrevDateTime != true && nFlag == (int)TimeScheduleType.DAILY_1_DAY)
            {
                if (DateTime.Now.CompareTo(dtInputDateTime) > 0)
                {
                    DateTime dtNow = DateTime.Now;
                    int iDays = 0;

                    if(dtNow.Year != dtOutputDateTime.Year)
                    {
                        int firstLeapYear;
                        int lastLeapYear;
                        int remainder = 0;

                        iDays = iDays + ((dtNow.Year - dtOutputDateTime.Year) * 365);
                        
                        firstLeapYear = dtOutputDateTime.Year;
                        lastLeapYear = dtNow.Year;
                        
                        remainder = firstLeapYear % 4;

                        if (remainder > 0)
                        {
                            firstLeapYear += (4 - remainder);
                        }

                        remainder = lastLeapYear % 4;

                        if (remainder > 0)
                        {
                            lastLeapYear -= remainder;
                        }

                        iDays += ((lastLeapYear - firstLeapYear) / 4);
                    }

                    if(dtNow.DayOfYear > dtOutputDateTime.DayOfYear)
                    {
                        iDays = iDays + (dtNow.DayOfYear - dtOutputDateTime.DayOfYear);
                    }
                    else
                    {
                        iDays = iDays + (365 + dtOutputDateTime.DayOfYear - dtNow.DayOfYear);
                        if (dtNow.Month > 2 && dtNow.Year % 4 == 0)
                        {
                            iDays++;
                        }
                    }
                    

                    if (nSkipDays > 0)
                    {
                        iDays = iDays % nSkipDays;
                    }
                    dtOutputDateTime = dtNow.AddDays(-1 * iDays);
                }
            }

            switch (nFlag)
            {
                case (int)TimeScheduleType.DAILY_1_DAY:

                    // Steps SkipDays at a time until a candidate is inside the window. A candidate
                    // past the max bound sets bStopProcess and ends the loop, which becomes a
                    // noDate result below. Example: input Monday 08:00, SkipDays 1, Min 3, no max:
                    // Tuesday and Wednesday fall below the min bound, and Thursday 08:00 is taken.
                    while (true)
                    {
                        dtOutputDateTime = dtOutputDateTime.AddDays(nSkipDays);

                        if (this.IsDateWithinRange(dtOutputDateTime, dtMinDateTime, dtMaxDateTime, out bStopProcess))
                        {
                            bSetDateValid = true;
                        }

                        if (bSetDateValid != true)
                        {
                            if (bStopProcess != true)
                            {
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                    break;

                case (int)TimeScheduleType.DAILY_BUSINESS_DAYS:

                    // For business days the window is rebuilt from the start point itself. The
                    // condition holds whenever bUsePrevDateTime is false or bUseLastScheduleDate
                    // is true. A start point on the year-1 day is first replaced by the current
                    // time, so the window has a real base.
                    if (bUseLastScheduleDate || bUsePrevDateTime != true)
                    {
                        if (dtOutputDateTime.Date == noDate.Date)
                        {
                            dtOutputDateTime = DateTime.Now;
                        }

                        dtMinDateTime = dtOutputDateTime.AddDays(nMinDaysInAdvance);

                        if (nMaxDaysInAdvance != 0)
                        {
                            dtMaxDateTime = dtOutputDateTime.AddDays(nMaxDaysInAdvance);
                        }
                    }

                    // Business days step one day at a time.
                    nSkipDays = 1;

                    while (true)
                    {
                        // Days are taken one at a time. A weekend or holiday inside the window is
                        // passed over without setting bStopProcess, so the search goes on until a
                        // business day is found or the max bound is passed. Example: Friday 17:00
                        // start with Min 0 skips Saturday and Sunday and takes Monday 17:00,
                        // unless it is a stored holiday.
                        dtOutputDateTime = dtOutputDateTime.AddDays(nSkipDays);

                        if (this.IsDateWithinRange(dtOutputDateTime, dtMinDateTime, dtMaxDateTime, out bStopProcess))
                        {
                            // Weekends and stored holidays are skipped, as in IsFollowByBusinessDay.
                            if (!this.IsWeekend(dtOutputDateTime) && !this.IsHoliday(dtOutputDateTime))
                            {
                                bSetDateValid = true;
                            }
                        }

                        if (bSetDateValid != true)
                        {
                            if (bStopProcess != true)
                            {
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                    break;

                default:
                    // Any other nFlag marks the search as stopped, which gives noDate and false at
                    // the end.
                    bStopProcess = true;
                    break;
            }

            // With TaskRepeat "Y", CheckDateForRepeatTask decides the output. If one more repeat
            // still fits in NextScheduleDate's day, the computed date is replaced by
            // NextScheduleDate. Otherwise the computed date is cut to midnight. This runs before
            // the stop check below, so a stopped search still ends as noDate.
            string strRepeatTask = this.TaskRepeat;

            if (strRepeatTask == "Y")
            {
                DateTime tempOutputDate;

                Result tempResult = this.CheckDateForRepeatTask(out tempOutputDate);

                if (tempResult.IsSuccess)
                {
                    if (tempOutputDate.CompareTo(noDate) != 0)
                    {
                        dtOutputDateTime = tempOutputDate;
                    }
                    else
                    {
                        dtOutputDateTime = dtOutputDateTime.Date;
                    }
                }
            }

            if (bStopProcess)
            {
                dtOutputDateTime = noDate;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Weeklies the schedule date.
        /// </summary>
        /// <param name="dtInputDateTime">The input date time.</param>
        /// <param name="nFlag">The n flag.</param>
        /// <param name="bUseLastScheduleDate">if set to <c>true</c> [use last schedule date].</param>
        /// <param name="bUsePrevDateTime">if set to <c>true</c> [use prev date time].</param>
        /// <param name="dtOutputDateTime">The dt output date time.</param>
        /// <returns></returns>
        private bool GetWeeklyScheduleDate(DateTime dtInputDateTime, int nFlag, bool bUseLastScheduleDate, bool bUsePrevDateTime, out DateTime dtOutputDateTime)
        {
            int nSkipWeeks = this.SkipWeeks;
            // Every outer pass adds this many days, so SkipWeeks 2 moves 14 days per pass.
            int nSkipDays = (nSkipWeeks * 7);
            int nMinDaysInAdvance = this.MinDaysInAdvance;
            int nMaxDaysInAdvance = this.MaxDaysInAdvance;
            int nDaysOfWeekFlags = this.DaysOftheWeekFlags;
            int nExcWeekFlags = this.ExcludeWeekFlags;
            // nLoopLimit caps the inner day walk. It is 9 on a first pass that starts from the
            // current time and 8 otherwise. Once bUseLoopLimit is set, later passes skip the
            // current-time adjustment.
            int nLoopLimit = 0;

            bool bSetDateValid = false;
            bool bNextCriteria = false;
            bool bWeekDayFlagSet = false;
            bool bStopProcess = false;

            bool sun = false, mon = false, tue = false, wed = false, thu = false, fri = false, sat = false;
            bool exFirst = false, exSecond = false, exThird = false, exFourth = false, exFifth = false;

            bool bUseLoopLimit = false;
            bool bResetWeek = false;

            DateTime noDate = new DateTime(1, 1, 1);
            DateTime dtMinDateTime = noDate;
            DateTime dtMaxDateTime = noDate;

            DateTime dtWorkInputDateTime = noDate;
            DateTime dtNow = noDate;

            // Same start-point rules as the daily helper, except that the NextScheduleDate choice
            // is tested first and the input is only used when bUseLastScheduleDate is false.
            dtOutputDateTime = this.StartingDate;

            if (bUseLastScheduleDate && (noDate.CompareTo(this.NextScheduleDate) != 0))
            {
                dtOutputDateTime = this.NextScheduleDate;
            }
            else if (bUseLastScheduleDate != true)
            {
                if (bUsePrevDateTime != false)
                {
                    dtOutputDateTime = dtInputDateTime;
                }
            }

            if (bUseLastScheduleDate)
            {
                dtMinDateTime = dtInputDateTime.AddDays(nMinDaysInAdvance);

                if (nMaxDaysInAdvance != 0)
                {
                    dtMaxDateTime = dtInputDateTime.AddDays(nMaxDaysInAdvance);
                }
            }
            else
            {
                dtMinDateTime = DateTime.Now.AddDays(nMinDaysInAdvance);

                if (nMaxDaysInAdvance != 0)
                {
                    dtMaxDateTime = DateTime.Now.AddDays(nMaxDaysInAdvance);
                }
            }

            if ((nMinDaysInAdvance != 0) && (nMaxDaysInAdvance != 0) && (nMinDaysInAdvance > nMaxDaysInAdvance))
            {
                dtOutputDateTime = noDate;
                return false;
            }

            // Only the WEEKLY type is handled; any other flag returns noDate and false.
            if (nFlag != (int)TimeScheduleType.WEEKLY)
            {
                dtOutputDateTime = noDate;
                return false;
            }

            // 31 sets all five week bits, so every week 1 to 5 would be excluded and the schedule
            // is refused before any search.
            if (nExcWeekFlags == 31)
            {
                dtOutputDateTime = noDate;
                return false;
            }

            // Zero means no weekday was picked. The search then just steps whole weeks from the
            // start point and keeps its weekday. Otherwise each bit is decoded into its own bool.
            if (nDaysOfWeekFlags == 0)
            {
                bWeekDayFlagSet = true;
            }
            else
            {
                if ((nDaysOfWeekFlags & m_SUNDAY) == m_SUNDAY) sun = true;
                if ((nDaysOfWeekFlags & m_MONDAY) == m_MONDAY) mon = true;
                if ((nDaysOfWeekFlags & m_TUESDAY) == m_TUESDAY) tue = true;
                if ((nDaysOfWeekFlags & m_WEDNESDAY) == m_WEDNESDAY) wed = true;
                if ((nDaysOfWeekFlags & m_THURSDAY) == m_THURSDAY) thu = true;
                if ((nDaysOfWeekFlags & m_FRIDAY) == m_FRIDAY) fri = true;
                if ((nDaysOfWeekFlags & m_SATURDAY) == m_SATURDAY) sat = true;
            }

            // Week exclusions are honoured only when SkipWeeks is exactly 1. With any other step
            // every ex flag stays false and no week is skipped.
            if (nSkipWeeks == 1)
            {
                if ((nExcWeekFlags & m_EXCLUDE_FIRST) == m_EXCLUDE_FIRST) exFirst = true;
                if ((nExcWeekFlags & m_EXCLUDE_SECOND) == m_EXCLUDE_SECOND) exSecond = true;
                if ((nExcWeekFlags & m_EXCLUDE_THIRD) == m_EXCLUDE_THIRD) exThird = true;
                if ((nExcWeekFlags & m_EXCLUDE_FOURTH) == m_EXCLUDE_FOURTH) exFourth = true;
                if ((nExcWeekFlags & m_EXCLUDE_FIFTH) == m_EXCLUDE_FIFTH) exFifth = true;
            }

            do
            {
                bResetWeek = false;

                if (bWeekDayFlagSet)
                {
                    #region bWeekDayFlagSet

                    // On the first pass without either mode flag, a start point in the past
                    // becomes yesterday at the current time of day. The first candidate is then
                    // that moment plus nSkipDays.
                    if ((bUseLoopLimit != true) && (bUseLastScheduleDate != true) && (bUsePrevDateTime != true))
                    {
                        dtNow = DateTime.Now;

                        if (dtNow.Date.CompareTo(dtOutputDateTime.Date) > 0)
                        {
                            dtOutputDateTime = dtNow.AddDays(-1);
                        }

                        nLoopLimit = 9;
                    }
                    else
                    {
                        nLoopLimit = 8;
                    }

                    dtOutputDateTime = dtOutputDateTime.AddDays(nSkipDays);

                    #endregion
                }
                else
                {
                    if ((bUseLastScheduleDate != true) && (bUsePrevDateTime != true) && (bUseLoopLimit != true))
                    {
                        dtNow = DateTime.Now;

                        if (dtNow.Date.CompareTo(dtOutputDateTime.Date) > 0)
                        {
                            // Here the back-off is nSkipDays + 1, so after the addition below the
                            // candidate is yesterday at the current time of day, and the week
                            // around it is searched.
                            dtOutputDateTime = dtNow.AddDays((-1 * (nSkipDays + 1)));
                        }

                        nLoopLimit = 9;
                    }
                    else
                    {
                        nLoopLimit = 8;
                    }

                    dtOutputDateTime = dtOutputDateTime.AddDays(nSkipDays);
                    // The work date is moved back to the Sunday of the candidate's week, by 1
                    // minus its CalculateDayOfWeek value, keeping the time of day. A Wednesday (4)
                    // moves back 3 days. The inner walk starts from that Sunday.
                    dtWorkInputDateTime = dtOutputDateTime;

                    int iSundayOffset = 0;

                    switch (this.CalculateDayOfWeek(dtOutputDateTime))
                    {
                        case 1:
                            iSundayOffset = 0;
                            break;
                        case 2:
                            iSundayOffset = -1;
                            break;
                        case 3:
                            iSundayOffset = -2;
                            break;
                        case 4:
                            iSundayOffset = -3;
                            break;
                        case 5:
                            iSundayOffset = -4;
                            break;
                        case 6:
                            iSundayOffset = -5;
                            break;
                        case 7:
                            iSundayOffset = -6;
                            break;
                       }

                    dtWorkInputDateTime = dtWorkInputDateTime.AddDays(iSundayOffset);
                }

                // Taken from the candidate, not from the Sunday, so it can be 1 to 6.
                int nWeekOfTheMonth = this.CalculateWeekOfMonth(dtOutputDateTime);

                // A week that runs into the next month is let through as that month's first week
                // unless week 1 is excluded. This happens from week 4 on, when the Sunday seven
                // days after the work Sunday is in a later month or in January after December.
                // With no weekday flags the work date is still noDate, whose following Sunday
                // stays in the same month, so this never triggers there.
                if (nWeekOfTheMonth > 3)
                {
                    DateTime dtFollowingSunday = dtWorkInputDateTime.AddDays(7);

                    if (dtFollowingSunday.Month > dtWorkInputDateTime.Month || ((dtFollowingSunday.Month == 1) && (dtWorkInputDateTime.Month == 12)))
                    {
                        if (exFirst != true)
                        {
                            bResetWeek = true;
                        }
                    }
                }

                // The pass searches unless the candidate's week is excluded and not reset; week 6
                // has no flag and is always searched.
                if (!((nWeekOfTheMonth == 1 && exFirst) || (nWeekOfTheMonth == 2 && exSecond) || (nWeekOfTheMonth == 3 && exThird) || (nWeekOfTheMonth == 4 && exFourth) || (nWeekOfTheMonth == 5 && exFifth)) || bResetWeek == true)
                {
                    #region Reset Criteria

                    if (bWeekDayFlagSet)
                    {
                        // Without weekday flags the candidate itself is tested. Below the min
                        // bound, another pass adds nSkipDays more; past the max bound, the search
                        // stops.
                        if (this.IsDateWithinRange(dtOutputDateTime, dtMinDateTime, dtMaxDateTime, out bStopProcess))
                        {
                            bSetDateValid = true;
                        }
                    }
                    else
                    {
                        int iLoopCount;
                        int iDayOfWeek;

                        iLoopCount = 1;

                        // Walks day by day from the Sunday. The first flagged day inside the
                        // window wins and sets bNextCriteria, so it replaces the candidate after
                        // the outer loop. A flagged day below the min bound is passed over, and
                        // one past the max bound sets bStopProcess and ends both loops. iLoopCount
                        // starts at 1 and rises once per day, so limit 8 covers Sunday to Saturday
                        // and limit 9 also covers the next Sunday.
                        do
                        {
                            iDayOfWeek = this.CalculateDayOfWeek(dtWorkInputDateTime);

                            #region Determine if weekdays is set

                            // Example from SetScheduleDate: start Wednesday 10:00, SkipWeeks 1,
                            // flags Monday and Thursday (18), Min 0. The limit is 8 and the
                            // candidate is next Wednesday 10:00. The walk starts at that week's
                            // Sunday, and Monday 10:00 is already not before the min bound (this
                            // Wednesday 10:00), so next Monday 10:00 is chosen.
                            if (sun && iDayOfWeek == 1)
                            {
                                if(this.IsDateWithinRange(dtWorkInputDateTime, dtMinDateTime, dtMaxDateTime, out bStopProcess))
                                {
                                    bSetDateValid = true;
                                    bNextCriteria = true;
                                }
                                else
                                {
                                    dtWorkInputDateTime = dtWorkInputDateTime.AddDays(1);
                                    iLoopCount = iLoopCount + 1;
                                }
                            }
                            else if (mon && iDayOfWeek == 2)
                            {
                                if(this.IsDateWithinRange(dtWorkInputDateTime, dtMinDateTime, dtMaxDateTime, out bStopProcess))
                                {
                                    bSetDateValid = true;
                                    bNextCriteria = true;
                                }
                                else
                                {
                                    dtWorkInputDateTime = dtWorkInputDateTime.AddDays(1);
                                    iLoopCount = iLoopCount + 1;
                                }
                            }
                            else if (tue && iDayOfWeek == 3)
                            {
                                if(this.IsDateWithinRange(dtWorkInputDateTime, dtMinDateTime, dtMaxDateTime, out bStopProcess))
                                {
                                    bSetDateValid = true;
                                    bNextCriteria = true;
                                }
                                else
                                {
                                    dtWorkInputDateTime = dtWorkInputDateTime.AddDays(1);
                                    iLoopCount = iLoopCount + 1;
                                }
                            }
                            else if (wed && iDayOfWeek == 4)
                            {
                                if(this.IsDateWithinRange(dtWorkInputDateTime, dtMinDateTime, dtMaxDateTime, out bStopProcess))
                                {
                                    bSetDateValid = true;
                                    bNextCriteria = true;
                                }
                                else
                                {
                                    dtWorkInputDateTime = dtWorkInputDateTime.AddDays(1);
                                    iLoopCount = iLoopCount + 1;
                                }
                            }
                            else if (thu && iDayOfWeek == 5)
                            {
                                if(this.IsDateWithinRange(dtWorkInputDateTime, dtMinDateTime, dtMaxDateTime, out bStopProcess))
                                {
                                    bSetDateValid = true;
                                    bNextCriteria = true;
                                }
                                else
                                {
                                    dtWorkInputDateTime = dtWorkInputDateTime.AddDays(1);
                                    iLoopCount = iLoopCount + 1;
                                }
                            }
                            else if (fri && iDayOfWeek == 6)
                            {
                                if(this.IsDateWithinRange(dtWorkInputDateTime, dtMinDateTime, dtMaxDateTime, out bStopProcess))
                                {
                                    bSetDateValid = true;
                                    bNextCriteria = true;
                                }
                                else
                                {
                                    dtWorkInputDateTime = dtWorkInputDateTime.AddDays(1);
                                    iLoopCount = iLoopCount + 1;
                                }
                            }
                            else if (sat && iDayOfWeek == 7)
                            {
                                if(this.IsDateWithinRange(dtWorkInputDateTime, dtMinDateTime, dtMaxDateTime, out bStopProcess))
                                {
                                    bSetDateValid = true;
                                    bNextCriteria = true;
                                }
                                else
                                {
                                    dtWorkInputDateTime = dtWorkInputDateTime.AddDays(1);
                                    iLoopCount = iLoopCount + 1;
                                }
                            }
                            else
                            {
                                dtWorkInputDateTime = dtWorkInputDateTime.AddDays(1);
                                iLoopCount = iLoopCount + 1;
                            }

                            #endregion
                        }
                        while ((bNextCriteria != true) && (bStopProcess != true) && (iLoopCount < nLoopLimit));

                        // After the first searching pass the limit becomes 8 and bUseLoopLimit
                        // turns on. The current-time adjustment above is then not repeated, and
                        // each later week is walked Sunday to Saturday.
                        if (bUseLoopLimit != true)
                        {
                            nLoopLimit = 8;
                            bUseLoopLimit = true;
                        }
                    }

                    #endregion
                }
                else
                {
                    #region No Reset

                    // An excluded week is not searched, and the next pass adds another nSkipDays.
                    // With SkipWeeks 1 and week 2 excluded, a candidate in week 2 is dropped for
                    // the one seven days later.
                    nLoopLimit = 8;
                    bUseLoopLimit = true;

                    #endregion
                }
            }
            while ((bSetDateValid != true) && (bStopProcess != true));

            // Only a weekday hit replaces the candidate with the walked day; in the no-weekday
            // mode the candidate itself is the answer.
            if (bNextCriteria == true)
            {
                dtOutputDateTime = dtWorkInputDateTime;
            }

            // Same repeat handling as in the daily helper, again before the stop check.
            string strRepeatTask = this.TaskRepeat;

            if (strRepeatTask == "Y")
            {
                DateTime tempOutputDate;

                Result tempResult = this.CheckDateForRepeatTask(out tempOutputDate);

                if (tempResult.IsSuccess)
                {
                    if (tempOutputDate.CompareTo(noDate) != 0)
                    {
                        dtOutputDateTime = tempOutputDate;
                    }
                    else
                    {
                        dtOutputDateTime = dtOutputDateTime.Date;
                    }
                }

            }

            if (bStopProcess)
            {
                dtOutputDateTime = noDate;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Monthlies the schedule date.
        /// </summary>
        /// <param name="dtInputDateTime">The input date time.</param>
        /// <param name="nFlag">The n flag.</param>
        /// <param name="bUseLastScheduleDate">if set to <c>true</c> [use last schedule date].</param>
        /// <param name="bUsePrevDateTime">if set to <c>true</c> [use prev date time].</param>
        /// <param name="dtOutputDateTime">The dt output date time.</param>
        /// <returns></returns>
        private bool GetMonthlyScheduleDate(DateTime dtInputDateTime, int nFlag, bool bUseLastScheduleDate, bool bUsePrevDateTime, out DateTime dtOutputDateTime)
        {
            int nSkipMonths = this.SkipMonths;
            int nMinDaysInAdvance = this.MinDaysInAdvance;
            int nMaxDaysInAdvance = this.MaxDaysInAdvance;
            int nDayOfMonth = this.DayOfMonth;                      // values 1- 31, 31 - Last Day of Month
            int nWeekOfMonth = (int)this.WeekOfMonth;               // values 1 - First Week, 2 - Second Week, 3 - Third Week, 4 - Fourth Week, 5 - Last Week
            int nDayofWeek = this.DayofWeek;                        // values 1 - Sunday, 2 - Monday, 3 - Tuesday, 4 - Wednesday, 5 - Thursday, 6 - Friday, 7 - Saturday

            bool bSetDateValid = false;
            bool bStopProcess = false;

            DateTime noDate = new DateTime(1, 1, 1);
            DateTime dtMinDateTime = noDate;
            DateTime dtMaxDateTime = noDate;

            int nYear;
            int nMonth;
            int nDay;

            // Same start-point rules as the daily helper; the window below is also built the same
            // way.
            dtOutputDateTime = this.StartingDate;

            if (bUseLastScheduleDate && (noDate.CompareTo(this.NextScheduleDate) != 0))
            {
                dtOutputDateTime = this.NextScheduleDate;
            }

            if (bUseLastScheduleDate != true)
            {
                if (bUsePrevDateTime != false)
                {
                    dtOutputDateTime = dtInputDateTime;
                }
            }

            if (bUseLastScheduleDate)
            {
                dtMinDateTime = dtInputDateTime.AddDays(nMinDaysInAdvance);

                if (nMaxDaysInAdvance != 0)
                {
                    dtMaxDateTime = dtInputDateTime.AddDays(nMaxDaysInAdvance);
                }
            }
            else
            {
                dtMinDateTime = DateTime.Now.AddDays(nMinDaysInAdvance);

                if (nMaxDaysInAdvance != 0)
                {
                    dtMaxDateTime = DateTime.Now.AddDays(nMaxDaysInAdvance);
                }
            }

            if ((nMinDaysInAdvance != 0) && (nMaxDaysInAdvance != 0) && (nMinDaysInAdvance > nMaxDaysInAdvance))
            {
                dtOutputDateTime = noDate;
                return false;
            }

            switch (nFlag)
            {
                #region MONTHLY_FIRST_WEEK

                case (int)TimeScheduleType.MONTHLY_FIRST_WEEK:

                    bool bFirstPass = true;

                    while (true)
                    {
                        // On the first pass the month is not advanced unless NextScheduleDate
                        // holds a value other than NullDefault.DateTimeDefault that is later than
                        // StartingDate. A call starting exactly at StartingDate, as from Add, can
                        // therefore still pick a day in StartingDate's own month. Every later pass
                        // adds SkipMonths.
                        if (bFirstPass != true || (this.NextScheduleDate.CompareTo(NullDefault.DateTimeDefault) != 0 && this.NextScheduleDate > this.StartingDate))
                        {
                            dtOutputDateTime = dtOutputDateTime.AddMonths(nSkipMonths);
                        }

                        nYear = dtOutputDateTime.Year;
                        nMonth = dtOutputDateTime.Month;
                        // The target is DayOfMonth in the chosen month. The date is rebuilt below
                        // without a time, so results fall at midnight.
                        nDay = nDayOfMonth;

                        if (bUseLastScheduleDate != true)
                        {
                            // On a first pass without either mode flag, a year or month earlier
                            // than now is lifted. An earlier year takes both now's year and month;
                            // the same year takes now's month if that is later.
                            if ((bFirstPass && bUsePrevDateTime != true))
                            {
                                DateTime dtNow = DateTime.Now;

                                if (dtNow.Year > nYear)
                                {
                                    nYear = dtNow.Year;
                                    nMonth = dtNow.Month;
                                }
                                else if (dtNow.Year == nYear)
                                {
                                    if (dtNow.Month > nMonth)
                                    {
                                        nMonth = dtNow.Month;
                                    }
                                }
                            }
                        }

                        #region Logic to set based on day is MONTH = SEPTEMBER, APRIL, JUNE, NOVEMBER

                        bFirstPass = false;

                        // LAST_DAY_OF_THE_MONTH becomes 30 in the four 30-day months; other day
                        // values pass through unchanged.
                        switch (nMonth)
                        {
                            case (int)TimeScheduleMonth.SEPTEMBER:
                            case (int)TimeScheduleMonth.APRIL:
                            case (int)TimeScheduleMonth.JUNE:
                            case (int)TimeScheduleMonth.NOVEMBER:
                                if (nDay == (int)TimeScheduleMonthDays.LAST_DAY_OF_THE_MONTH) nDay = 30;
                                break;
                        }

                        #endregion

                        #region Logic to set based on day is MONTH = FEBRUARY

                        if (nMonth == (int)TimeScheduleMonth.FEBRUARY)
                        {
                            // In February, last day, 30 and 29 all become 29 in a leap year and 28
                            // otherwise. So DayOfMonth 30 gives the 28th in a common year.
                            if (nDay == (int)TimeScheduleMonthDays.LAST_DAY_OF_THE_MONTH || nDay == 30 || nDay == 29)
                            {
                                if (DateTime.IsLeapYear(nYear))
                                {
                                    nDay = 29;
                                }
                                else
                                {
                                    nDay = 28;
                                }
                            }
                        }

                        #endregion

                        // Example from Add: StartingDate on the 20th at 09:00, DayOfMonth 15,
                        // SkipMonths 1, Min 0. The first pass builds the 15th of that month at
                        // midnight, below the min bound of the 20th 09:00. The next pass adds a
                        // month and takes the 15th of the following month.
                        dtOutputDateTime = new DateTime(nYear, nMonth, nDay);

                        if (this.IsDateWithinRange(dtOutputDateTime, dtMinDateTime, dtMaxDateTime, out bStopProcess))
                        {
                            bSetDateValid = true;
                        }

                        if (bSetDateValid != true)
                        {
                            if (bStopProcess != true)
                            {
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                    break;

                #endregion

                #region MONTHLY_LAST_WEEK

                case (int)TimeScheduleType.MONTHLY_LAST_WEEK:

                    bool bFirstTry = true;

                    while (true)
                    {
                        if ((bUseLastScheduleDate != true) && (bUsePrevDateTime != true) && bFirstTry != false)
                        {
                            // On the first try without either mode flag, a base is set at now
                            // minus SkipMonths - 1 months, or minus SkipMonths when that is 0 or
                            // less. A start point before the base is moved forward by 365 days per
                            // year of difference plus the day-of-year difference. No month is
                            // added on this try.
                            int nMonthsBack = nSkipMonths - 1;
                            DateTime dtEarliestBase = DateTime.Now;

                            if(nMonthsBack > 0)
                            { 
                                dtEarliestBase = dtEarliestBase.AddMonths(-1*nMonthsBack);
                            }
                            else
                            {
                                dtEarliestBase = dtEarliestBase.AddMonths(-1*nSkipMonths);
                            }

                            if (dtOutputDateTime.CompareTo(dtEarliestBase) < 0)
                            {
                                int difference = (365 * (dtEarliestBase.Year - dtOutputDateTime.Year) + (dtEarliestBase.DayOfYear - dtOutputDateTime.DayOfYear));
                                dtOutputDateTime = dtOutputDateTime.AddDays(difference);
                            }
                        }
                        else if (!bFirstTry || (this.NextScheduleDate.CompareTo(NullDefault.DateTimeDefault) != 0 && this.NextScheduleDate > this.StartingDate))
                        {
                            // Otherwise months advance by SkipMonths on every later try, and on
                            // the first only under the same NextScheduleDate test as the
                            // first-week branch.
                            dtOutputDateTime = dtOutputDateTime.AddMonths(nSkipMonths);
                        }
                        bFirstTry = false;
                        nYear = dtOutputDateTime.Year;
                        nMonth = dtOutputDateTime.Month;
                        nDay = 1;

                        // Starts from the 1st at midnight; the loop below walks to the first day
                        // whose CalculateDayOfWeek equals DayofWeek (1 Sunday to 7 Saturday).
                        dtOutputDateTime = new DateTime(nYear, nMonth, nDay);

                        while (nDayofWeek != this.CalculateDayOfWeek(dtOutputDateTime))
                        {
                            dtOutputDateTime = dtOutputDateTime.AddDays(1);
                        }

                        // WeekOfMonth picks the occurrence: second, third and fourth add 7, 14 and
                        // 21 days, and a value not handled here keeps the first occurrence.
                        // LAST_WEEK takes the fourth and moves one week more if that is still in
                        // the month. Example: a 30-day month starting on a Thursday with Friday
                        // (6) wanted: the first Friday is the 2nd, the fourth is the 23rd, and the
                        // 30th is still in the month, so the 30th.
                        switch (nWeekOfMonth)
                        {
                            case (int)TimeScheduleWeek.SECOND_WEEK:
                                dtOutputDateTime = dtOutputDateTime.AddDays(7);
                                break;

                            case (int)TimeScheduleWeek.THIRD_WEEK:
                                dtOutputDateTime = dtOutputDateTime.AddDays(14);
                                break;

                            case (int)TimeScheduleWeek.FOURTH_WEEK:
                                dtOutputDateTime = dtOutputDateTime.AddDays(21);
                                break;

                            case (int)TimeScheduleWeek.LAST_WEEK:
                                 dtOutputDateTime = dtOutputDateTime.AddDays(21);
                                 DateTime dtNextWeek = dtOutputDateTime.AddDays(7);
                                 if (dtNextWeek.Month == dtOutputDateTime.Month)
                                 {
                                     dtOutputDateTime = dtNextWeek;
                                 }
                                
                                break;
                        }

                        // Same window test and stop rule as the other loops; below the min bound
                        // the next try advances SkipMonths.
                        if (this.IsDateWithinRange(dtOutputDateTime, dtMinDateTime, dtMaxDateTime, out bStopProcess))
                        {
                            bSetDateValid = true;
                        }

                        if (bSetDateValid != true)
                        {
                            if (bStopProcess != true)
                            {
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                    break;

                #endregion

                default:
                    // Any other nFlag ends as noDate and false.
                    bStopProcess = true;
                    break;
            }

            // Same repeat handling as in the daily helper.
            string strRepeatTask = this.TaskRepeat;

            if (strRepeatTask == "Y")
            {
                DateTime tempOutputDate;

                Result tempResult = this.CheckDateForRepeatTask(out tempOutputDate);

                if (tempResult.IsSuccess)
                {
                    if (tempOutputDate.CompareTo(noDate) != 0)
                    {
                        dtOutputDateTime = tempOutputDate;
                    }
                    else
                    {
                        dtOutputDateTime = dtOutputDateTime.Date;
                    }
                }
            }

            if (bStopProcess)
            {
                dtOutputDateTime = noDate;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Yearlies the schedule date.
        /// </summary>
        /// <param name="dtInputDateTime">The input date time.</param>
        /// <param name="nFlag">The n flag.</param>
        /// <param name="bUseLastScheduleDate">if set to <c>true</c> [use last schedule date].</param>
        /// <param name="bUsePrevDateTime">if set to <c>true</c> [use prev date time].</param>
        /// <param name="dtOutputDateTime">The dt output date time.</param>
        /// <returns></returns>
        private bool GetYearlyScheduleDate(DateTime dtInputDateTime, int nFlag, bool bUseLastScheduleDate, bool bUsePrevDateTime, out DateTime dtOutputDateTime)
        {
            int nMinDaysInAdvance = this.MinDaysInAdvance;
            int nMaxDaysInAdvance = this.MaxDaysInAdvance;
            int nMonthOfYear = this.MonthOfYear;
            int nDayOfMonth = this.DayOfMonth;                          // values 1- 31, 31 - Last Day of Month
            int nWeekOfMonth = (int)this.WeekOfMonth;                   // values 1 - First Week, 2 - Second Week, 3 - Third Week, 4 - Fourth Week, 5 - Last Week
            int nDayofWeek = this.DayofWeek;                            // values 1 - Sunday, 2 - Monday, 3 - Tuesday, 4 - Wednesday, 5 - Thursday, 6 - Friday, 7 - Saturday

            int nWorkYear = dtInputDateTime.Year;
            int nWorkMonth = 0;
            int nWorkDay = 0;

            bool bSetDateValid = false;
            bool bStopProcess = false;

            DateTime noDate = new DateTime(1, 1, 1);
            DateTime dtMinDateTime = noDate;
            DateTime dtMaxDateTime = noDate;

            // The start point defaults to the current time here, not StartingDate. The input or
            // NextScheduleDate replaces it as in the other helpers.
            dtOutputDateTime = DateTime.Now;
            
            if (bUseLastScheduleDate != true)
            {
                if (bUsePrevDateTime != false)
                {
                    dtOutputDateTime = dtInputDateTime;
                }
            }

            if (bUseLastScheduleDate && (noDate.CompareTo(this.NextScheduleDate) != 0))
            {
                dtOutputDateTime = this.NextScheduleDate;
            }

            // The window is measured from the start point rather than the input. From
            // SetScheduleDate both are the step's start date.
            if (bUseLastScheduleDate)
            {
                dtMinDateTime = dtOutputDateTime.AddDays(nMinDaysInAdvance);

                if (nMaxDaysInAdvance != 0)
                {
                    dtMaxDateTime = dtOutputDateTime.AddDays(nMaxDaysInAdvance);
                }
            }
            else
            {
                dtMinDateTime = DateTime.Now.AddDays(nMinDaysInAdvance);

                if (nMaxDaysInAdvance != 0)
                {
                    dtMaxDateTime = DateTime.Now.AddDays(nMaxDaysInAdvance);
                }
            }

            if ((nMinDaysInAdvance != 0) && (nMaxDaysInAdvance != 0) && (nMinDaysInAdvance > nMaxDaysInAdvance))
            {
                dtOutputDateTime = noDate;
                return false;
            }

            switch (nFlag)
            {
                #region YEARLY_SPEC_WEEK

                case (int)TimeScheduleType.YEARLY_SPEC_WEEK:

                    nWorkYear = dtOutputDateTime.Year;
                    nWorkMonth = nMonthOfYear;
                    nWorkDay = 0;

                    // Without either mode flag the year is moved back one, so the first pass,
                    // which increments before building, tries the start point's own year.
                    // Otherwise the first candidate is in the following year. Example from
                    // SetScheduleDate: start in month 3, MonthOfYear 7, DayOfMonth 4 gives the 4th
                    // of month 7 of the next year, at midnight.
                    if (bUseLastScheduleDate != true && bUsePrevDateTime != true)
                    {
                        nWorkYear = nWorkYear - 1;
                    }

                    while (true)
                    {
                        nWorkYear++;
                        nWorkMonth = nMonthOfYear;
                        nWorkDay = nDayOfMonth;

                        #region Set Day Based on September, April, June, November Months

                        switch (nWorkMonth)
                        {
                            case (int)TimeScheduleMonth.SEPTEMBER:
                            case (int)TimeScheduleMonth.APRIL:
                            case (int)TimeScheduleMonth.JUNE:
                            case (int)TimeScheduleMonth.NOVEMBER:
                                // Same 30-day-month rule as the monthly helper:
                                // LAST_DAY_OF_THE_MONTH becomes 30.
                                if (nWorkDay == (int)TimeScheduleMonthDays.LAST_DAY_OF_THE_MONTH) nWorkDay = 30;
                                break;
                        }

                        #endregion

                        #region Set Day Based on February Month
                        if (nWorkMonth == (int)TimeScheduleMonth.FEBRUARY)
                        {
                            // we need to adjust for leap year and non leap year
                            if (nWorkDay == (int)TimeScheduleMonthDays.LAST_DAY_OF_THE_MONTH || nWorkDay == 30 || nWorkDay == 29)
                            {
                                nWorkDay = 28;
                                if (DateTime.IsLeapYear(nWorkYear))
                                {
                                    nWorkDay++;
                                }
                            }
                        }
                        #endregion

                        // Built at midnight. Below the min bound, the loop tries the next year;
                        // past the max bound, it stops.
                        dtOutputDateTime = new DateTime(nWorkYear, nWorkMonth, nWorkDay);

                        if (this.IsDateWithinRange(dtOutputDateTime, dtMinDateTime, dtMaxDateTime, out bStopProcess))
                        {
                            bSetDateValid = true;
                        }

                        if (bSetDateValid != true)
                        {
                            if (bStopProcess != true)
                            {
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                    break;

                #endregion

                #region YEARLY_LAST_WEEK

                case (int)TimeScheduleType.YEARLY_LAST_WEEK:

                    nWorkYear = dtOutputDateTime.Year;
                    nWorkMonth = nMonthOfYear;
                    // YEARLY_LAST_WEEK starts from the 1st of MonthOfYear each year, with the same
                    // year handling as the branch above.
                    nWorkDay = 1;

                    if (bUseLastScheduleDate != true && bUsePrevDateTime != true)
                    {
                        nWorkYear = nWorkYear - 1;
                    }

                    while (true)
                    {
                        nWorkYear++;

                        dtOutputDateTime = new DateTime(nWorkYear, nWorkMonth, nWorkDay);

                        // Same nth-weekday placement as MONTHLY_LAST_WEEK, applied to MonthOfYear
                        // of each candidate year.
                        while (nDayofWeek != this.CalculateDayOfWeek(dtOutputDateTime))
                        {
                            dtOutputDateTime = dtOutputDateTime.AddDays(1);
                        }

                        switch (nWeekOfMonth)
                        {
                            case (int)TimeScheduleWeek.SECOND_WEEK:
                                dtOutputDateTime = dtOutputDateTime.AddDays(7);
                                break;

                            case (int)TimeScheduleWeek.THIRD_WEEK:
                                dtOutputDateTime = dtOutputDateTime.AddDays(14);
                                break;

                            case (int)TimeScheduleWeek.FOURTH_WEEK:
                                dtOutputDateTime = dtOutputDateTime.AddDays(21);
                                break;

                            case (int)TimeScheduleWeek.LAST_WEEK:
                                dtOutputDateTime = dtOutputDateTime.AddDays(21);
                                DateTime dtNextWeek = dtOutputDateTime.AddDays(7);
                                if (dtNextWeek.Month == dtOutputDateTime.Month)
                                {
                                    dtOutputDateTime = dtNextWeek;
                                }

                                break;
                        }

                        if (this.IsDateWithinRange(dtOutputDateTime, dtMinDateTime, dtMaxDateTime, out bStopProcess))
                        {
                            bSetDateValid = true;
                        }

                        if (bSetDateValid != true)
                        {
                            if (bStopProcess != true)
                            {
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                    break;

                #endregion

                default:
                    // Any other nFlag ends as noDate and false.
                    bStopProcess = true;
                    break;
            }

            // Same repeat handling as in the daily helper.
            string strRepeatTask = this.TaskRepeat;

            if (strRepeatTask == "Y")
            {
                DateTime tempOutputDate;

                Result tempResult = this.CheckDateForRepeatTask(out tempOutputDate);

                if (tempResult.IsSuccess)
                {
                    if (tempOutputDate.CompareTo(noDate) != 0)
                    {
                        dtOutputDateTime = tempOutputDate;
                    }
                    else
                    {
                        dtOutputDateTime = dtOutputDateTime.Date;
                    }
                }
            }

            if (bStopProcess)
            {
                dtOutputDateTime = noDate;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks the date for repeat task.
        /// </summary>
        /// <param name="tempOutputDate">The temp output date.</param>
        /// <returns></returns>
        private Result CheckDateForRepeatTask(out DateTime tempOutputDate)
        {
            Result result = Result.Success;

            DateTime dtUntilTime = this.RepeatUntilTime;
            int iUntilHours = this.RepeatUntilHours;
            int iUntilMin = this.RepeatUntilMin;
            int repeatMinutes = this.RepeatMinutes;
            int repeatHours = this.RepeatHours; 
            
            DateTime dtNull = new DateTime(1, 1, 1, 0, 0, 0);
            DateTime dtUntilDate = new DateTime(1, 1, 1);
            DateTime dtResultDate = new DateTime(1, 1, 1);

            // The limit is built from NextScheduleDate's day the same way as in SetScheduleDate.
            // The trial is NextScheduleDate plus RepeatMinutes and RepeatHours. Neither depends on
            // the date the calling helper just computed. Example: NextScheduleDate 16:45,
            // RepeatUntilTime 17:00, RepeatMinutes 30: the trial 17:15 is past 17:00, so noDate is
            // returned.
            dtUntilDate = NextScheduleDate.Date;

            if (dtUntilTime != dtNull)
            {
                dtUntilDate = dtUntilDate.AddHours(dtUntilTime.Hour);
                dtUntilDate = dtUntilDate.AddMinutes(dtUntilTime.Minute);
            }
            if (iUntilHours > 0)
            {
                dtUntilDate = dtUntilDate.AddHours(iUntilHours);
            }
            if (iUntilMin > 0)
            {
                dtUntilDate = dtUntilDate.AddMinutes(iUntilMin);
            }

            dtResultDate = NextScheduleDate;
            if (repeatMinutes > 0)
            {
                dtResultDate = dtResultDate.AddMinutes(repeatMinutes);
            }
            if (repeatHours > 0)
            {
                dtResultDate = dtResultDate.AddHours(repeatHours);
            }

            // If one more repeat still fits before the until limit the current NextScheduleDate is
            // kept, otherwise no date is returned, so that the calling helper goes on to its next
            // day.
            if (dtResultDate <= dtUntilDate)
            {
                tempOutputDate = NextScheduleDate;
            }
            else
            {
                tempOutputDate = new DateTime(1, 1, 1);
            }

            // The Result is never changed from Success, so callers' IsSuccess tests always pass
            // and only tempOutputDate carries the decision.
            return result;
        }

        /// <summary>
        /// Determines whether [is date within range] [the specified input date time].
        /// </summary>
        /// <param name="dtInputDateTime">The input date time.</param>
        /// <param name="dtMinDateTime">The dt least min date time.</param>
        /// <param name="dtMaxDateTime">The dt most max date time.</param>
        /// <param name="bStopProcess">if set to <c>true</c> [b stop process].</param>
        /// <returns>
        /// 	<c>true</c> if [is date within range] [the specified input date time]; otherwise, <c>false</c>.
        /// </returns>
        private bool IsDateWithinRange(DateTime dtInputDateTime, DateTime dtMinDateTime, DateTime dtMaxDateTime, out bool bStopProcess)
        {
            // A noDate bound means that side is open, and both ends are inclusive. A date below
            // the min bound returns false without stopping, so callers step on. Only a date past a
            // set max bound sets bStopProcess, because stepping forward cannot bring it back.
            // Example with min Monday and max Friday: Sunday gives false and go on, Wednesday
            // gives true, Saturday gives false and stop.
            bool bDateWithinRange = false;
            DateTime noDate = new DateTime(1, 1, 1);

            bStopProcess = false;

            if (dtMinDateTime.CompareTo(noDate) != 0)
            {
                if (dtMinDateTime <= dtInputDateTime)
                {
                    if (dtMaxDateTime.CompareTo(noDate) != 0)
                    {
                        if (dtInputDateTime <= dtMaxDateTime)
                        {
                            bDateWithinRange = true;
                        }
                        else
                        {
                            bStopProcess = true;
                        }
                    }
                    else
                    {
                        bDateWithinRange = true;
                    }
                }
            }
            else if (dtMaxDateTime.CompareTo(noDate) != 0)
            {
                if (dtInputDateTime <= dtMaxDateTime)
                {
                    bDateWithinRange = true;
                }
                else
                {
                    bStopProcess = true;
                }
            }
            else
            {
                bDateWithinRange = true;
            }

            return bDateWithinRange;
        }


        #endregion

        #region Overridden Methods

        /// <summary>
        /// Adds this instance.
        /// </summary>
        /// <returns></returns>
        public override Result Add()
        {
            Result result = Result.Success;

            // The same transaction name is passed to begin, commit and rollback within this
            // method.
            result = BeginTransaction("A_1031_3858");
            if (result.IsSuccess)
            {
                try
                {
                    // NextScheduleDate is computed from StartingDate before the insert, so the
                    // stored row carries it. When StartingDate equals NullDefault.DateTimeDefault
                    // the step is skipped and NextScheduleDate is stored as it is. Results are
                    // joined with +=, so a failed Result blocks AddInternal and leads to rollback.
                    if ( result.IsSuccess && StartingDate != NullDefault.DateTimeDefault )
                    {
                        result += SetNextScheduleDate(StartingDate);
                    }
                    if (result.IsSuccess == true)
                    {
                        result += AddInternal();
                    }
                    if (result.IsSuccess)
                    {
                        // On success the commit's Result replaces the accumulated one.
                        result = CommitTransaction("A_1031_3858");
                    }
                    else
                    {
                        result += RollBackTransaction("A_1031_3858");
                    }
                }
                catch (Exception ex)
                {
                    // An exception rolls back and adds an error Result with code 2031 carrying the
                    // exception; nothing is rethrown.
                    result += RollBackTransaction("A_1031_3858");
					result += new Result(2031L, ResultSeverity.ERROR, ex);
                }
            }

            return result;
        }

        /// <summary>
        /// Updates this instance.
        /// </summary>
        /// <returns></returns>
        public override Result Update()
        {
            Result result = Result.Success;

			result = BeginTransaction("U_1031_3858");

            if (result.IsSuccess)
            {
                try
                {
                    // Only UpdateInternal runs. Unlike Add, NextScheduleDate is not recalculated,
                    // so SetNextScheduleDate has to be called first for the stored value to follow
                    // changed settings.
                    result = UpdateInternal();
                    if (result.IsSuccess)
                    {
                        result = CommitTransaction("U_1031_3858");
                    }
                    else
                    {
                        result += RollBackTransaction("U_1031_3858");
                    }
                }
                catch (Exception ex)
                {
                    result += RollBackTransaction("U_1031_3858");
                    // An exception rolls back and adds an error Result with code 2032; nothing is
                    // rethrown.
                    result += new Result(2032L, ResultSeverity.ERROR, ex);
                }
            }

            return result;
        }

        /// <summary>
        /// Deletes this instance.
        /// </summary>
        /// <returns></returns>
        public override Result Delete()
        {
            Result result = Result.Success;

            result = BeginTransaction("D_1031_3858");

            if (result.IsSuccess)
            {
                try
                {
                    // Deletion runs inside its own named transaction, committed only when
                    // DeleteInternal succeeds.
                    result = DeleteInternal();
                    if (result.IsSuccess)
                    {
                        result = CommitTransaction("D_1031_3858");
                    }
                    else
                    {
                        result += RollBackTransaction("D_1031_3858");
                    }
                }
                catch (Exception ex)
                {
                    result += RollBackTransaction("D_1031_3858");
                    // An exception rolls back and adds an error Result with code 2033; nothing is
                    // rethrown.
                    result += new Result(2033L, ResultSeverity.ERROR, ex);
                }
            }

            return result;
        }

        #endregion
    }
}
