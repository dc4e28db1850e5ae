/*
 * Maps one row of the TIMESCHEDULE table onto a business component. The 31 column values live in a
 * nested TimeScheduleBaseData object, and the typed properties and the name-based SetDataValue and
 * GetDataValue all read and write those same fields. Before most reads and writes, LoadByKey runs
 * if CanAutoLoad approves the column; writes then mark real changes dirty, record whether the
 * column is null and raise InternalOnPropertyChanged. TIMESCHEDKEY is the key: it never starts a
 * load, and changing it clears IsValid and IsLoaded and calls NotifyParent. Column metadata is
 * built once into a static SchemaTable shared by every instance, and CheckAllRequired reports a
 * missing schedule type or key.
 */
using System;
using Welririx.Core;
using Welririx.Core.Data;
using Welririx.Core.Business;
using Welririx.Core.Attributes;
using Welririx.Resources;



namespace Welririx.Resources
{
    /// <summary>
    /// Abstract base for the schedule component. After either constructor finishes, TIMESCHEDKEY is
    /// registered as the only key column and SetDefaultValues has run. Every typed property is
    /// virtual. An override that skips the CanAutoLoad, SetDirty and SetNull/SetNotNull steps shown
    /// below can leave the stored value out of step with the dirty and null flags that
    /// CheckAllRequired and the rest of the component read.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
    public abstract class TimeScheduleBase : Welririx.Core.Business.Component, ITimeScheduleBase
    {
        #region Data Access
        /// <summary>
        /// Schema shared by every instance of this class and its subclasses, filled lazily by
        /// GetSchemaTable. It stays null until the first call has added all 31 columns; after that
        /// the same object is handed out on every call.
        /// </summary>
        protected static Welririx.Core.Data.SchemaTable m_SchemaTable;
        /// <summary>
        /// Lock object used only by GetSchemaTable, so that threads racing on the first call build
        /// the schema table once between them.
        /// </summary>
        private static object m_SchemaTableSync = new object();
        
        /// <summary>
        /// Per-instance store for every column value. The properties, SetDataValue, GetDataValue,
        /// SetDefaultValues and UnderlyingDataStore all act on this one object. Dirty and null
        /// flags are kept on it, keyed by the upper-case column name strings used throughout this
        /// class.
        /// </summary>
        private TimeScheduleBaseData _timeScheduleBaseData = new TimeScheduleBaseData();

        /// <summary>
        /// Plain field holder for one TIMESCHEDULE row, plus the by-name lookup and copy routines
        /// its ComponentData base asks for. Each field name equals a database column name, and the
        /// same string is the key passed to SetDirty, SetNull, SetNotNull and
        /// InternalOnPropertyChanged elsewhere in this class.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Dorveren Global Solutions - Dorveren Public Sector Rev 8.4.0.0", "8.4.0.0")]
        public class TimeScheduleBaseData : ComponentData<TimeScheduleBaseData> 
        { 
            /// <summary>
            /// ADDBY, ADDDTTM, COMMENTS_SEARCH, MODBY and MODDTTM have no typed property in this
            /// class. They can be read or written only by column name through GetDataValue and
            /// SetDataValue.
            /// </summary>
            public string ADDBY;
            public System.DateTime ADDDTTM;
            public string COMMENTS;
            public string COMMENTS_SEARCH;
            /// <summary>
            /// DAYFLAGS and WEEKFLAGS are stored as whole Int32 values. No code in this class reads
            /// or sets individual bits in them.
            /// </summary>
            public System.Int32 DAYFLAGS;
            /// <summary>
            /// DAYOFMONTH and MONTHOFYEAR are the only Int16 fields. SetDataValue accepts them only
            /// as a boxed Int16, so passing a plain int literal by name is rejected for these two
            /// columns.
            /// </summary>
            public System.Int16 DAYOFMONTH;
            public System.Int32 DAYOFWEEK;
            public System.DateTime EFFDATE;
            public System.DateTime EXPDATE;
            public System.Int32 MAXDAYSADV;
            public System.Int32 MIGSRCKEY;
            public System.Int32 MINDAYSADV;
            public string MODBY;
            public System.DateTime MODDTTM;
            public System.Int16 MONTHOFYEAR;
            public System.DateTime NEXTSCHEDDATE;
            public System.Int32 REPEATHOURS;
            public System.Int32 REPEATMINUTES;
            public System.Int32 REPEATUNTILHOURS;
            public System.Int32 REPEATUNTILMIN;
            public System.DateTime REPEATUNTILTIME;
            /// <summary>
            /// SCHEDTYPE and WEEKOFMONTH are stored as raw Int32, although their properties expose
            /// the TimeScheduleType and WeekOfMonth enums. The getters cast without a range check,
            /// so an integer outside the enum's defined members still comes back as an enum value.
            /// </summary>
            public System.Int32 SCHEDTYPE;
            public System.Int32 SKIPDAYS;
            public System.Int32 SKIPMONTHS;
            public System.Int32 SKIPWEEKS;
            public System.DateTime STARTDATE;
            public string TASKREPEAT;
            /// <summary>
            /// TIMESCHEDKEY is the key column: both constructors register it in KeyColumns, and the
            /// schema marks it PRIMARY.
            /// </summary>
            public System.Int32 TIMESCHEDKEY;
            public System.Int32 WEEKFLAGS;
            public System.Int32 WEEKOFMONTH;
            public System.DateTime YEARLYDATE;

            /// <summary>
            /// 31 equals the number of fields above and the number of cases in GetColumnIndex,
            /// which hands out indexes 0 through 30. A new column needs this count raised together
            /// with a field, a GetColumnIndex case, a Copy line, a schema column and accessor
            /// cases.
            /// </summary>
            public TimeScheduleBaseData() : base(31) {}
            /// <summary>
            /// Maps a column name to its slot, upper-casing it first so that lookups ignore case.
            /// For example, "repeatHours" becomes "REPEATHOURS" and returns 16. Indexes follow the
            /// alphabetical order of the field declarations. An unknown name returns -1 rather than
            /// throwing, but a null name throws NullReferenceException at the ToUpper call.
            /// </summary>
            public override int GetColumnIndex(string name)
            {
                // -1 is the not-found result and reaches the return unchanged when no case
                // matches.
                int iIndex = -1;
                switch (name.ToUpper())
                {
                    case "ADDBY":
                        iIndex = 0;
                        break;
                    case "ADDDTTM":
                        iIndex = 1;
                        break;
                    case "COMMENTS":
                        iIndex = 2;
                        break;
                    case "COMMENTS_SEARCH":
                        iIndex = 3;
                        break;
                    case "DAYFLAGS":
                        iIndex = 4;
                        break;
                    case "DAYOFMONTH":
                        iIndex = 5;
                        break;
                    case "DAYOFWEEK":
                        iIndex = 6;
                        break;
                    case "EFFDATE":
                        iIndex = 7;
                        break;
                    case "EXPDATE":
                        iIndex = 8;
                        break;
                    case "MAXDAYSADV":
                        iIndex = 9;
                        break;
                    case "MIGSRCKEY":
                        iIndex = 10;
                        break;
                    case "MINDAYSADV":
                        iIndex = 11;
                        break;
                    case "MODBY":
                        iIndex = 12;
                        break;
                    case "MODDTTM":
                        iIndex = 13;
                        break;
                    case "MONTHOFYEAR":
                        iIndex = 14;
                        break;
                    case "NEXTSCHEDDATE":
                        iIndex = 15;
                        break;
                    case "REPEATHOURS":
                        iIndex = 16;
                        break;
                    case "REPEATMINUTES":
                        iIndex = 17;
                        break;
                    case "REPEATUNTILHOURS":
                        iIndex = 18;
                        break;
                    case "REPEATUNTILMIN":
                        iIndex = 19;
                        break;
                    case "REPEATUNTILTIME":
                        iIndex = 20;
                        break;
                    case "SCHEDTYPE":
                        iIndex = 21;
                        break;
                    case "SKIPDAYS":
                        iIndex = 22;
                        break;
                    case "SKIPMONTHS":
                        iIndex = 23;
                        break;
                    case "SKIPWEEKS":
                        iIndex = 24;
                        break;
                    case "STARTDATE":
                        iIndex = 25;
                        break;
                    case "TASKREPEAT":
                        iIndex = 26;
                        break;
                    case "TIMESCHEDKEY":
                        iIndex = 27;
                        break;
                    case "WEEKFLAGS":
                        iIndex = 28;
                        break;
                    case "WEEKOFMONTH":
                        iIndex = 29;
                        break;
                    case "YEARLYDATE":
                        iIndex = 30;
                        break;
                }
                return iIndex;
            }

            /// <summary>
            /// Copies all 31 fields from one data object to another, one assignment each. Numeric
            /// and DateTime fields are duplicated. The string fields end up referring to the same
            /// string instances, which is harmless because .NET strings are immutable. These
            /// assignments themselves make no SetDirty, SetNull or SetNotNull calls.
            /// </summary>
            protected override void Copy(TimeScheduleBaseData from, TimeScheduleBaseData to)
            {
                to.ADDBY = from.ADDBY;
                to.ADDDTTM = from.ADDDTTM;
                to.COMMENTS = from.COMMENTS;
                to.COMMENTS_SEARCH = from.COMMENTS_SEARCH;
                to.DAYFLAGS = from.DAYFLAGS;
                to.DAYOFMONTH = from.DAYOFMONTH;
                to.DAYOFWEEK = from.DAYOFWEEK;
                to.EFFDATE = from.EFFDATE;
                to.EXPDATE = from.EXPDATE;
                to.MAXDAYSADV = from.MAXDAYSADV;
                to.MIGSRCKEY = from.MIGSRCKEY;
                to.MINDAYSADV = from.MINDAYSADV;
                to.MODBY = from.MODBY;
                to.MODDTTM = from.MODDTTM;
                to.MONTHOFYEAR = from.MONTHOFYEAR;
                to.NEXTSCHEDDATE = from.NEXTSCHEDDATE;
                to.REPEATHOURS = from.REPEATHOURS;
                to.REPEATMINUTES = from.REPEATMINUTES;
                to.REPEATUNTILHOURS = from.REPEATUNTILHOURS;
                to.REPEATUNTILMIN = from.REPEATUNTILMIN;
                to.REPEATUNTILTIME = from.REPEATUNTILTIME;
                to.SCHEDTYPE = from.SCHEDTYPE;
                to.SKIPDAYS = from.SKIPDAYS;
                to.SKIPMONTHS = from.SKIPMONTHS;
                to.SKIPWEEKS = from.SKIPWEEKS;
                to.STARTDATE = from.STARTDATE;
                to.TASKREPEAT = from.TASKREPEAT;
                to.TIMESCHEDKEY = from.TIMESCHEDKEY;
                to.WEEKFLAGS = from.WEEKFLAGS;
                to.WEEKOFMONTH = from.WEEKOFMONTH;
                to.YEARLYDATE = from.YEARLYDATE;
            }
        }

        /// <summary>
        /// Names the table, registers TIMESCHEDKEY as the key column, then resets every field.
        /// SetDefaultValues is virtual, so an override in a derived class runs here, before the
        /// derived constructor's own body. Such an override must not rely on anything that body
        /// sets up.
        /// </summary>
        public TimeScheduleBase() 
        {
			// m_sTableName has to be set before the next line builds the DBRef, because that DBRef
			// is created from it.
			m_sTableName = "TIMESCHEDULE";
			KeyColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "TIMESCHEDKEY"));
            SetDefaultValues();
        }

        /// <summary>
        /// Deserialization constructor. It runs base(info, context) first, then repeats the table
        /// name, key column and default setup of the parameterless constructor. The field defaults
        /// are therefore written after the base constructor has processed the serialized data.
        /// </summary>
        public TimeScheduleBase(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
			m_sTableName = "TIMESCHEDULE";
			KeyColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "TIMESCHEDKEY"));
            SetDefaultValues();
        }

        //========================================================
        // Public Properties for the Schedule business object
        //========================================================
		public virtual System.String Comments
		{
			// Getter pattern shared by the column properties. When CanAutoLoad approves the
			// column, LoadByKey runs before the field is read, so the returned value comes from
			// after that load. After an empty value is assigned through the setter, this getter
			// returns NullDefault.StringDefault rather than the value that was passed in.
			get
			{
				if (this.CanAutoLoad("COMMENTS"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.COMMENTS;
			}
			// Setter pattern shared by the column properties: load first, then compare the
			// incoming value with the stored one, then store either NullDefault.StringDefault with
			// the null flag, or the value with the not-null flag. The dirty test uses the raw
			// incoming value, before any NullDefault substitution. The change event carries the
			// stored value, so an empty input is reported as NullDefault.StringDefault.
			set
			{
				if (this.CanAutoLoad("COMMENTS")) { this.LoadByKey(); }
                // The flag is set only when the value differs. Assigning the current value again
                // marks nothing dirty and raises no event, although the null flag below is still
                // rewritten on every assignment.
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.COMMENTS != value)
				{
					_timeScheduleBaseData.SetDirty("COMMENTS");
					bChangeNotified = true;
				}
				// Whether the column is null is decided by IsEmptyValue on every call, separately
				// from the change test above.
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("COMMENTS");
					_timeScheduleBaseData.COMMENTS = NullDefault.StringDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("COMMENTS");
					_timeScheduleBaseData.COMMENTS = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("COMMENTS", _timeScheduleBaseData.COMMENTS);
				}
			}
		}

		/// <summary>
		/// Int16 column with the same load, compare, normalise and notify steps as Comments. An
		/// empty value is stored as NullDefault.ShortDefault with the null flag set. Because the
		/// property type is Int16, callers assigning an int variable need an explicit cast, while
		/// int constants that fit are converted by the compiler.
		/// </summary>
		public virtual System.Int16 DayOfMonth
		{
			get
			{
				if (this.CanAutoLoad("DAYOFMONTH"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.DAYOFMONTH;
			}
			set
			{
				if (this.CanAutoLoad("DAYOFMONTH")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.DAYOFMONTH != value)
				{
					_timeScheduleBaseData.SetDirty("DAYOFMONTH");
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("DAYOFMONTH");
					_timeScheduleBaseData.DAYOFMONTH = NullDefault.ShortDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("DAYOFMONTH");
					_timeScheduleBaseData.DAYOFMONTH = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("DAYOFMONTH", _timeScheduleBaseData.DAYOFMONTH);
				}
			}
		}

		/// <summary>
		/// Int32 column stored in DAYOFWEEK. Nothing in this class relates it to DAYFLAGS, so
		/// keeping the two consistent is left to callers. An empty value becomes
		/// NullDefault.IntDefault.
		/// </summary>
		public virtual System.Int32 DayofWeek
		{
			get
			{
				if (this.CanAutoLoad("DAYOFWEEK"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.DAYOFWEEK;
			}
			set
			{
				if (this.CanAutoLoad("DAYOFWEEK")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.DAYOFWEEK != value)
				{
					_timeScheduleBaseData.SetDirty("DAYOFWEEK");
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("DAYOFWEEK");
					_timeScheduleBaseData.DAYOFWEEK = NullDefault.IntDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("DAYOFWEEK");
					_timeScheduleBaseData.DAYOFWEEK = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("DAYOFWEEK", _timeScheduleBaseData.DAYOFWEEK);
				}
			}
		}

		/// <summary>
		/// The property name differs from its column: it reads and writes DAYFLAGS. Every dirty,
		/// null and event key uses "DAYFLAGS", so name-based access must also use "DAYFLAGS"; the
		/// property name would fall through to the base methods.
		/// </summary>
		public virtual System.Int32 DaysOftheWeekFlags
		{
			get
			{
				if (this.CanAutoLoad("DAYFLAGS"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.DAYFLAGS;
			}
			set
			{
				if (this.CanAutoLoad("DAYFLAGS")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.DAYFLAGS != value)
				{
					_timeScheduleBaseData.SetDirty("DAYFLAGS");
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("DAYFLAGS");
					_timeScheduleBaseData.DAYFLAGS = NullDefault.IntDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("DAYFLAGS");
					_timeScheduleBaseData.DAYFLAGS = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("DAYFLAGS", _timeScheduleBaseData.DAYFLAGS);
				}
			}
		}

		/// <summary>
		/// Read by IsEffective, where a value equal to NullDefault.DateTimeDefault counts as unset.
		/// An empty input here is stored as exactly that value, so clearing the date also makes
		/// IsEffective skip the effective-date test.
		/// </summary>
		public virtual System.DateTime EffectiveDate
		{
			get
			{
				if (this.CanAutoLoad("EFFDATE"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.EFFDATE;
			}
			set
			{
				if (this.CanAutoLoad("EFFDATE")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.EFFDATE != value)
				{
					_timeScheduleBaseData.SetDirty("EFFDATE");
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("EFFDATE");
					_timeScheduleBaseData.EFFDATE = NullDefault.DateTimeDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("EFFDATE");
					_timeScheduleBaseData.EFFDATE = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("EFFDATE", _timeScheduleBaseData.EFFDATE);
				}
			}
		}

		/// <summary>
		/// Backed by WEEKFLAGS. Passing "ExcludeWeekFlags" to SetDataValue or GetDataValue matches
		/// no case there and goes to the base class methods, so name-based access must use
		/// "WEEKFLAGS".
		/// </summary>
		public virtual System.Int32 ExcludeWeekFlags
		{
			get
			{
				if (this.CanAutoLoad("WEEKFLAGS"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.WEEKFLAGS;
			}
			set
			{
				if (this.CanAutoLoad("WEEKFLAGS")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.WEEKFLAGS != value)
				{
					_timeScheduleBaseData.SetDirty("WEEKFLAGS");
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("WEEKFLAGS");
					_timeScheduleBaseData.WEEKFLAGS = NullDefault.IntDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("WEEKFLAGS");
					_timeScheduleBaseData.WEEKFLAGS = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("WEEKFLAGS", _timeScheduleBaseData.WEEKFLAGS);
				}
			}
		}

		/// <summary>
		/// IsEffective reads this property twice, and each read goes through the CanAutoLoad check.
		/// An expiry equal to NullDefault.DateTimeDefault is treated as no expiry.
		/// </summary>
		public virtual System.DateTime ExpireDate
		{
			get
			{
				if (this.CanAutoLoad("EXPDATE"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.EXPDATE;
			}
			set
			{
				if (this.CanAutoLoad("EXPDATE")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.EXPDATE != value)
				{
					_timeScheduleBaseData.SetDirty("EXPDATE");
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("EXPDATE");
					_timeScheduleBaseData.EXPDATE = NullDefault.DateTimeDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("EXPDATE");
					_timeScheduleBaseData.EXPDATE = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("EXPDATE", _timeScheduleBaseData.EXPDATE);
				}
			}
		}

		/// <summary>
		/// Starts at 0 from SetDefaultValues, matching the schema DefaultValue "0", whereas most
		/// Int32 columns start at NullDefault.IntDefault. Nothing here compares it with
		/// MinDaysInAdvance, so a maximum below the minimum is accepted.
		/// </summary>
		public virtual System.Int32 MaxDaysInAdvance
		{
			get
			{
				if (this.CanAutoLoad("MAXDAYSADV"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.MAXDAYSADV;
			}
			set
			{
				if (this.CanAutoLoad("MAXDAYSADV")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.MAXDAYSADV != value)
				{
					_timeScheduleBaseData.SetDirty("MAXDAYSADV");
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("MAXDAYSADV");
					_timeScheduleBaseData.MAXDAYSADV = NullDefault.IntDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("MAXDAYSADV");
					_timeScheduleBaseData.MAXDAYSADV = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("MAXDAYSADV", _timeScheduleBaseData.MAXDAYSADV);
				}
			}
		}

		/// <summary>
		/// Ordinary Int32 column under MIGSRCKEY. Unlike TimeScheduleKey it is not a key, so
		/// changing it neither clears IsValid and IsLoaded nor calls NotifyParent.
		/// </summary>
		public virtual System.Int32 MigrationSourceKey
		{
			get
			{
				if (this.CanAutoLoad("MIGSRCKEY"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.MIGSRCKEY;
			}
			set
			{
				if (this.CanAutoLoad("MIGSRCKEY")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.MIGSRCKEY != value)
				{
					_timeScheduleBaseData.SetDirty("MIGSRCKEY");
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("MIGSRCKEY");
					_timeScheduleBaseData.MIGSRCKEY = NullDefault.IntDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("MIGSRCKEY");
					_timeScheduleBaseData.MIGSRCKEY = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("MIGSRCKEY", _timeScheduleBaseData.MIGSRCKEY);
				}
			}
		}

		/// <summary>
		/// Defaults to 0 in both SetDefaultValues and the schema, like MaxDaysInAdvance. No lower
		/// or upper bound is enforced, so negative values are stored as given.
		/// </summary>
		public virtual System.Int32 MinDaysInAdvance
		{
			get
			{
				if (this.CanAutoLoad("MINDAYSADV"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.MINDAYSADV;
			}
			set
			{
				if (this.CanAutoLoad("MINDAYSADV")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.MINDAYSADV != value)
				{
					_timeScheduleBaseData.SetDirty("MINDAYSADV");
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("MINDAYSADV");
					_timeScheduleBaseData.MINDAYSADV = NullDefault.IntDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("MINDAYSADV");
					_timeScheduleBaseData.MINDAYSADV = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("MINDAYSADV", _timeScheduleBaseData.MINDAYSADV);
				}
			}
		}

		/// <summary>
		/// Int16 column. The property accepts 3 because the compiler converts the constant, but
		/// SetDataValue("MONTHOFYEAR", 3) fails because 3 boxes as Int32, while
		/// SetDataValue("MONTHOFYEAR", (short)3) is stored.
		/// </summary>
		public virtual System.Int16 MonthOfYear
		{
			get
			{
				if (this.CanAutoLoad("MONTHOFYEAR"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.MONTHOFYEAR;
			}
			set
			{
				if (this.CanAutoLoad("MONTHOFYEAR")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.MONTHOFYEAR != value)
				{
					_timeScheduleBaseData.SetDirty("MONTHOFYEAR");
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("MONTHOFYEAR");
					_timeScheduleBaseData.MONTHOFYEAR = NullDefault.ShortDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("MONTHOFYEAR");
					_timeScheduleBaseData.MONTHOFYEAR = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("MONTHOFYEAR", _timeScheduleBaseData.MONTHOFYEAR);
				}
			}
		}

		/// <summary>
		/// Stored and returned exactly as assigned. Nothing in this class derives it from the
		/// repeat, skip or start fields.
		/// </summary>
		public virtual System.DateTime NextScheduleDate
		{
			get
			{
				if (this.CanAutoLoad("NEXTSCHEDDATE"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.NEXTSCHEDDATE;
			}
			set
			{
				if (this.CanAutoLoad("NEXTSCHEDDATE")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.NEXTSCHEDDATE != value)
				{
					_timeScheduleBaseData.SetDirty("NEXTSCHEDDATE");
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("NEXTSCHEDDATE");
					_timeScheduleBaseData.NEXTSCHEDDATE = NullDefault.DateTimeDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("NEXTSCHEDDATE");
					_timeScheduleBaseData.NEXTSCHEDDATE = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("NEXTSCHEDDATE", _timeScheduleBaseData.NEXTSCHEDDATE);
				}
			}
		}

		/// <summary>
		/// Int32 column. Neither this setter nor SetDataValue checks a range, so any Int32,
		/// including negative values, is stored.
		/// </summary>
		public virtual System.Int32 RepeatHours
		{
			get
			{
				if (this.CanAutoLoad("REPEATHOURS"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.REPEATHOURS;
			}
			set
			{
				if (this.CanAutoLoad("REPEATHOURS")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.REPEATHOURS != value)
				{
					_timeScheduleBaseData.SetDirty("REPEATHOURS");
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("REPEATHOURS");
					_timeScheduleBaseData.REPEATHOURS = NullDefault.IntDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("REPEATHOURS");
					_timeScheduleBaseData.REPEATHOURS = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("REPEATHOURS", _timeScheduleBaseData.REPEATHOURS);
				}
			}
		}

		/// <summary>
		/// Same pattern as RepeatHours. No code here relates the minutes to the hours or caps them
		/// at 59.
		/// </summary>
		public virtual System.Int32 RepeatMinutes
		{
			get
			{
				if (this.CanAutoLoad("REPEATMINUTES"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.REPEATMINUTES;
			}
			set
			{
				if (this.CanAutoLoad("REPEATMINUTES")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.REPEATMINUTES != value)
				{
					_timeScheduleBaseData.SetDirty("REPEATMINUTES");
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("REPEATMINUTES");
					_timeScheduleBaseData.REPEATMINUTES = NullDefault.IntDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("REPEATMINUTES");
					_timeScheduleBaseData.REPEATMINUTES = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("REPEATMINUTES", _timeScheduleBaseData.REPEATMINUTES);
				}
			}
		}

		/// <summary>
		/// RepeatUntilHours, RepeatUntilMin and RepeatUntilTime are three separate columns. No code
		/// in this class checks them against one another or against the repeat interval.
		/// </summary>
		public virtual System.Int32 RepeatUntilHours
		{
			get
			{
				if (this.CanAutoLoad("REPEATUNTILHOURS"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.REPEATUNTILHOURS;
			}
			set
			{
				if (this.CanAutoLoad("REPEATUNTILHOURS")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.REPEATUNTILHOURS != value)
				{
					_timeScheduleBaseData.SetDirty("REPEATUNTILHOURS");
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("REPEATUNTILHOURS");
					_timeScheduleBaseData.REPEATUNTILHOURS = NullDefault.IntDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("REPEATUNTILHOURS");
					_timeScheduleBaseData.REPEATUNTILHOURS = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("REPEATUNTILHOURS", _timeScheduleBaseData.REPEATUNTILHOURS);
				}
			}
		}

		/// <summary>
		/// Int32 column under REPEATUNTILMIN. The column name is shorter than the REPEATMINUTES
		/// name of its neighbour, so name-based access has to use exactly "REPEATUNTILMIN".
		/// </summary>
		public virtual System.Int32 RepeatUntilMin
		{
			get
			{
				if (this.CanAutoLoad("REPEATUNTILMIN"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.REPEATUNTILMIN;
			}
			set
			{
				if (this.CanAutoLoad("REPEATUNTILMIN")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.REPEATUNTILMIN != value)
				{
					_timeScheduleBaseData.SetDirty("REPEATUNTILMIN");
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("REPEATUNTILMIN");
					_timeScheduleBaseData.REPEATUNTILMIN = NullDefault.IntDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("REPEATUNTILMIN");
					_timeScheduleBaseData.REPEATUNTILMIN = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("REPEATUNTILMIN", _timeScheduleBaseData.REPEATUNTILMIN);
				}
			}
		}

		/// <summary>
		/// DateTime column. An empty input is stored as NullDefault.DateTimeDefault, and the change
		/// event reports that stored value, not the one passed in.
		/// </summary>
		public virtual System.DateTime RepeatUntilTime
		{
			get
			{
				if (this.CanAutoLoad("REPEATUNTILTIME"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.REPEATUNTILTIME;
			}
			set
			{
				if (this.CanAutoLoad("REPEATUNTILTIME")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.REPEATUNTILTIME != value)
				{
					_timeScheduleBaseData.SetDirty("REPEATUNTILTIME");
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("REPEATUNTILTIME");
					_timeScheduleBaseData.REPEATUNTILTIME = NullDefault.DateTimeDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("REPEATUNTILTIME");
					_timeScheduleBaseData.REPEATUNTILTIME = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("REPEATUNTILTIME", _timeScheduleBaseData.REPEATUNTILTIME);
				}
			}
		}

		/// <summary>
		/// Exposes SCHEDTYPE as TimeScheduleType. Unlike the other setters, null-ness is decided by
		/// comparing with TimeScheduleType.Nothing rather than by IsEmptyValue. The change event
		/// carries the stored Int32, not the enum.
		/// </summary>
		public virtual TimeScheduleType ScheduleType
		{
			get
			{
				if (this.CanAutoLoad("SCHEDTYPE"))
				{
					this.LoadByKey();
				}
				// Plain cast from the stored Int32. A column stored as NullDefault.IntDefault
				// comes back as whatever enum value has that integer, because C# does not reject
				// undefined enum values.
				return (TimeScheduleType)_timeScheduleBaseData.SCHEDTYPE;
			}
			set
			{
				Boolean bChangeNotified = false;
				if (this.CanAutoLoad("SCHEDTYPE")) { this.LoadByKey(); }
				// Compares the value cast to Int32, so the dirty test uses the same representation
				// the field holds.
				if (_timeScheduleBaseData.SCHEDTYPE != (Int32)value)
				{
					_timeScheduleBaseData.SetDirty("SCHEDTYPE");
					bChangeNotified = true;
				}
				// Setting Nothing stores NullDefault.IntDefault and marks the column null.
				// CheckAllRequired then reports a missing ScheduleType.
				if (value == TimeScheduleType.Nothing)
				{
					_timeScheduleBaseData.SetNull("SCHEDTYPE");
					_timeScheduleBaseData.SCHEDTYPE = NullDefault.IntDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("SCHEDTYPE");
					_timeScheduleBaseData.SCHEDTYPE = (Int32)value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("SCHEDTYPE", _timeScheduleBaseData.SCHEDTYPE);
				}
			}
		}

		/// <summary>
		/// Int32 column under SKIPDAYS. Its null handling and defaults are the same as SkipWeeks
		/// and SkipMonths, which start at NullDefault.IntDefault.
		/// </summary>
		public virtual System.Int32 SkipDays
		{
			get
			{
				if (this.CanAutoLoad("SKIPDAYS"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.SKIPDAYS;
			}
			set
			{
				if (this.CanAutoLoad("SKIPDAYS")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.SKIPDAYS != value)
				{
					_timeScheduleBaseData.SetDirty("SKIPDAYS");
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("SKIPDAYS");
					_timeScheduleBaseData.SKIPDAYS = NullDefault.IntDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("SKIPDAYS");
					_timeScheduleBaseData.SKIPDAYS = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("SKIPDAYS", _timeScheduleBaseData.SKIPDAYS);
				}
			}
		}

		/// <summary>
		/// Same pattern as SkipDays. No code here makes the three skip counts depend on
		/// ScheduleType.
		/// </summary>
		public virtual System.Int32 SkipMonths
		{
			get
			{
				if (this.CanAutoLoad("SKIPMONTHS"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.SKIPMONTHS;
			}
			set
			{
				if (this.CanAutoLoad("SKIPMONTHS")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.SKIPMONTHS != value)
				{
					_timeScheduleBaseData.SetDirty("SKIPMONTHS");
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("SKIPMONTHS");
					_timeScheduleBaseData.SKIPMONTHS = NullDefault.IntDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("SKIPMONTHS");
					_timeScheduleBaseData.SKIPMONTHS = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("SKIPMONTHS", _timeScheduleBaseData.SKIPMONTHS);
				}
			}
		}

		/// <summary>
		/// Int32 column under SKIPWEEKS. Zero and negative values pass through the setter unchanged
		/// apart from the IsEmptyValue null test.
		/// </summary>
		public virtual System.Int32 SkipWeeks
		{
			get
			{
				if (this.CanAutoLoad("SKIPWEEKS"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.SKIPWEEKS;
			}
			set
			{
				if (this.CanAutoLoad("SKIPWEEKS")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.SKIPWEEKS != value)
				{
					_timeScheduleBaseData.SetDirty("SKIPWEEKS");
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("SKIPWEEKS");
					_timeScheduleBaseData.SKIPWEEKS = NullDefault.IntDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("SKIPWEEKS");
					_timeScheduleBaseData.SKIPWEEKS = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("SKIPWEEKS", _timeScheduleBaseData.SKIPWEEKS);
				}
			}
		}

		/// <summary>
		/// Backed by STARTDATE; the property name differs from the column, so name-based access
		/// must use "STARTDATE". Nothing here compares it with EffectiveDate or ExpireDate.
		/// </summary>
		public virtual System.DateTime StartingDate
		{
			get
			{
				if (this.CanAutoLoad("STARTDATE"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.STARTDATE;
			}
			set
			{
				if (this.CanAutoLoad("STARTDATE")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.STARTDATE != value)
				{
					_timeScheduleBaseData.SetDirty("STARTDATE");
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("STARTDATE");
					_timeScheduleBaseData.STARTDATE = NullDefault.DateTimeDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("STARTDATE");
					_timeScheduleBaseData.STARTDATE = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("STARTDATE", _timeScheduleBaseData.STARTDATE);
				}
			}
		}

		/// <summary>
		/// The schema gives TASKREPEAT length 1. This setter stores a string of any length without
		/// checking that limit.
		/// </summary>
		public virtual System.String TaskRepeat
		{
			get
			{
				if (this.CanAutoLoad("TASKREPEAT"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.TASKREPEAT;
			}
			set
			{
				if (this.CanAutoLoad("TASKREPEAT")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.TASKREPEAT != value)
				{
					_timeScheduleBaseData.SetDirty("TASKREPEAT");
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("TASKREPEAT");
					_timeScheduleBaseData.TASKREPEAT = NullDefault.StringDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("TASKREPEAT");
					_timeScheduleBaseData.TASKREPEAT = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("TASKREPEAT", _timeScheduleBaseData.TASKREPEAT);
				}
			}
		}

		/// <summary>
		/// Neither accessor calls CanAutoLoad or LoadByKey, so reading or writing the key never
		/// starts a load.
		/// </summary>
		public virtual System.Int32 TimeScheduleKey
		{
			get
			{
				return _timeScheduleBaseData.TIMESCHEDKEY;
			}
			set
			{
                Boolean bChangeNotified = false;
                // bChangeNotified gates NotifyParent and bChangeProcessed gates the change event.
                // Both are set in the same branch, so either both calls run or neither does.
                Boolean bChangeProcessed = false;
				if (_timeScheduleBaseData.TIMESCHEDKEY != value)
				{
					_timeScheduleBaseData.SetDirty("TIMESCHEDKEY");
					bChangeProcessed = true;
					// On a real key change, the IsValid and IsLoaded flags are cleared before the
					// new key is stored. The field values currently held were therefore read under
					// the previous key.
					this.IsValid = false; this.IsLoaded = false;
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("TIMESCHEDKEY");
					_timeScheduleBaseData.TIMESCHEDKEY = NullDefault.IntDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("TIMESCHEDKEY");
					_timeScheduleBaseData.TIMESCHEDKEY = value;
				}
				if (bChangeNotified)
				{
                    // Runs after the new key and its null flag are stored, and before the change
                    // event below.
                    this.NotifyParent();
				}
				if (bChangeProcessed)
				{
					this.InternalOnPropertyChanged("TIMESCHEDKEY", _timeScheduleBaseData.TIMESCHEDKEY);
				}
			}
		}

		/// <summary>
		/// Exposes WEEKOFMONTH as the WeekOfMonth enum, with the same Nothing-means-null rule as
		/// ScheduleType. The default value 1 comes from SetDefaultValues and the schema.
		/// </summary>
		public virtual WeekOfMonth WeekOfMonth
		{
			get
			{
				if (this.CanAutoLoad("WEEKOFMONTH"))
				{
					this.LoadByKey();
				}
				return (WeekOfMonth)_timeScheduleBaseData.WEEKOFMONTH;
			}
			set
			{
				Boolean bChangeNotified = false;
				if (this.CanAutoLoad("WEEKOFMONTH")) { this.LoadByKey(); }
				if (_timeScheduleBaseData.WEEKOFMONTH != (Int32)value)
				{
					_timeScheduleBaseData.SetDirty("WEEKOFMONTH");
					bChangeNotified = true;
				}
				// WeekOfMonth.Nothing marks the column null. CheckAllRequired has no WEEKOFMONTH
				// check, so a null week of month is not reported as an error.
				if (value == WeekOfMonth.Nothing)
				{
					_timeScheduleBaseData.SetNull("WEEKOFMONTH");
					_timeScheduleBaseData.WEEKOFMONTH = NullDefault.IntDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("WEEKOFMONTH");
					_timeScheduleBaseData.WEEKOFMONTH = (Int32)value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("WEEKOFMONTH", _timeScheduleBaseData.WEEKOFMONTH);
				}
			}
		}

		/// <summary>
		/// DateTime column with the same pattern as StartingDate. An empty input becomes
		/// NullDefault.DateTimeDefault.
		/// </summary>
		public virtual System.DateTime YearlyDate
		{
			get
			{
				if (this.CanAutoLoad("YEARLYDATE"))
				{
					this.LoadByKey();
				}
				return _timeScheduleBaseData.YEARLYDATE;
			}
			set
			{
				if (this.CanAutoLoad("YEARLYDATE")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
				if (_timeScheduleBaseData.YEARLYDATE != value)
				{
					_timeScheduleBaseData.SetDirty("YEARLYDATE");
					bChangeNotified = true;
				}
				if (Component.IsEmptyValue(value))
				{
					_timeScheduleBaseData.SetNull("YEARLYDATE");
					_timeScheduleBaseData.YEARLYDATE = NullDefault.DateTimeDefault;
				}
				else
				{
					_timeScheduleBaseData.SetNotNull("YEARLYDATE");
					_timeScheduleBaseData.YEARLYDATE = value;
				}
				if (bChangeNotified)
				{
					this.InternalOnPropertyChanged("YEARLYDATE", _timeScheduleBaseData.YEARLYDATE);
				}
			}
		}

        /// <summary>Returns true if the component is effective. Override this in sub class if derived field exists</summary>
        public override bool IsEffective
        {
			// Example: a schedule expiring yesterday returns false. One expiring today, with no
			// effective date set, returns true. One with no expiry and an effective date of
			// tomorrow returns false.
			get
			{
				// The expiry counts only when it is set. Because only the .Date parts are
				// compared, an expiry of today still passes. Both sides use local time via
				// DateTime.Now.
				if (this.ExpireDate != NullDefault.DateTimeDefault && this.ExpireDate.Date < DateTime.Now.Date)
				{
					return false;
				}
				// Once past the expiry test, a set effective date decides the result: today or
				// earlier gives true, later gives false. With neither date set, the schedule
				// counts as effective.
				if (this.EffectiveDate != NullDefault.DateTimeDefault)
				{
					return this.EffectiveDate.Date <= DateTime.Now.Date;
				}
				return true;
			}
        }

        public override string SystemLicense
        {
            get { return ""; }
        }

        /// <summary>Holds the reference to the underlying data accessor object that manages the business property datastore. This property should not be used directly.</summary>
        /// <remarks>This property is intended to be used directly only by the component architecture without the consent of the factory method on this class.</remarks>
        [Welririx.Core.Attributes.ClientVisibility(Welririx.Core.Attributes.ClientVisibility.VisibilityLevel.AdministrativeOnly)]
        public override IComponentData UnderlyingDataStore
        {
            // Returns the live data object itself, not a copy, so anything done through this
            // reference acts on the same fields the properties read.
            get { return _timeScheduleBaseData; }
        }
        #endregion Data Access

        #region Status
        /// <summary>
        /// Starts from the base class's required checks and adds one error for each required column
        /// of this table that is missing. SCHEDTYPE must be non-null. A null TIMESCHEDKEY is
        /// allowed while ComponentStatus is ToBeCreated, and is an error in any other status.
        /// Errors are accumulated with Result.Add rather than returned early, so a caller sees both
        /// problems together.
        /// </summary>
        protected override Welririx.Core.Result CheckAllRequired()
        {
            // The initial Success is immediately replaced by the base result, so base errors are
            // kept.
            Welririx.Core.Result oResult = Welririx.Core.Result.Success;
			oResult = base.CheckAllRequired();
			// IsNull reads the null flag that SetNull and SetNotNull maintain, not the field
			// value.
			if (this.IsNull("SCHEDTYPE"))
			{
				// The message comes from the Component_ErrorRequired template, filled with the
				// property and component names. The column name passed last ties the error to
				// SCHEDTYPE. Each of the two checks uses its own error code.
				oResult = oResult.Add(new Welririx.Core.Result(3858000L, ResultSeverity.Error, base.LoadLocalString("Component_ErrorRequired", new string[] {"ScheduleType", "TimeSchedule"}), "Welririx.Resources.TimeSchedule", "SCHEDTYPE"));
			}
			if (this.IsNull("TIMESCHEDKEY"))
			{
				// A record still waiting to be created may legitimately lack its key, so this
				// status alone is exempt from the key check.
				if (this.ComponentStatus != Welririx.Core.Data.ComponentProcessStatus.ToBeCreated)
				{
					oResult = oResult.Add(new Welririx.Core.Result(3858001L, ResultSeverity.Error, base.LoadLocalString("Component_ErrorRequired", new string[] {"TimeScheduleKey", "TimeSchedule"}), "Welririx.Resources.TimeSchedule", "TIMESCHEDKEY"));
				}
			}
            return oResult;
        }

        /// <summary>
        /// Adds nothing to the base check: the base class's result is returned unchanged.
        /// </summary>
        protected override Welririx.Core.Result CheckChildrenInDatabase()
        {
            Welririx.Core.Result oResult = Welririx.Core.Result.Success;
			oResult = base.CheckChildrenInDatabase();
            return oResult;
        }
        #endregion Status

        #region Schema
        #region RefactorTool Generated Code
        /// <summary>
        /// Instance hook that fetches the shared static table and, only if that succeeded, passes
        /// it by ref to AppendParentClassColumnsToSchema. On failure of either step that step's
        /// result is returned.
        /// </summary>
        override protected Welririx.Core.Result GetTheSchemaTable(out Welririx.Core.Data.SchemaTable oTable)
        {
            Welririx.Core.Result oResult = Welririx.Core.Result.Success;
			oTable = null;
            oResult = TimeScheduleBase.GetSchemaTable(out oTable);
            if (oResult.IsSuccess)
            {
                oResult = this.AppendParentClassColumnsToSchema(ref oTable);
            }
            return oResult;
        }
        /// <summary>
        /// Builds the TIMESCHEDULE schema on first use with double-checked locking. The unlocked
        /// null test skips the lock once the table exists. The second test, inside the lock, stops
        /// a thread that was waiting from building a second table. Every call ends by returning the
        /// shared instance through oTable, and oResult is never changed from Success.
        /// </summary>
        public static Welririx.Core.Result GetSchemaTable(out Welririx.Core.Data.SchemaTable oTable)
        {
            Welririx.Core.Result oResult = Welririx.Core.Result.Success;
            
            if (m_SchemaTable == null)
            {
                lock(m_SchemaTableSync) 
                {
                    if (m_SchemaTable == null)
                    {
                        // Builds into the out parameter first. m_SchemaTable is assigned only
                        // after every column has been added.
                        oTable = new Welririx.Core.Data.SchemaTable();
                        oTable.Name = "TIMESCHEDULE";
						oTable.Owner = "Resources";
						oTable.CommonID = "TimeSchedule";
						oTable.ProductFamily = "Resources";
						oTable.HasNullRec = true;
                        oTable.Moniker = "Welririx.Resources.TimeSchedule";
                        oTable.TableType = Welririx.Core.Data.TableType.Primary;

						// Columns are added in a different order from the GetColumnIndex indexes;
						// for example, WEEKFLAGS is added ninth but has index 28. Each column is
						// keyed by its name in Columns, so do not assume positions line up.
						Welririx.Core.Data.SchemaColumn oADDBYCol = new Welririx.Core.Data.SchemaColumn();
                        oADDBYCol.Name = "ADDBY";
						oADDBYCol.CommonID = "AddedBy";
						oADDBYCol.DataType = "V";
                        oADDBYCol.ParentObject = oTable;
						// ADDBY and MODBY both declare length 30. The string setters in this class
						// do not enforce any declared length.
						oADDBYCol.Length = 30;
						oADDBYCol.UseSearchOrder = 0;
						oADDBYCol.ShowSearchOrder = 0;
						oADDBYCol.DefaultValue = "";
						oADDBYCol.HasCheckConstraint = false; oTable.Columns.Add("ADDBY", oADDBYCol);

						Welririx.Core.Data.SchemaColumn oADDDTTMCol = new Welririx.Core.Data.SchemaColumn();
                        oADDDTTMCol.Name = "ADDDTTM";
						oADDDTTMCol.CommonID = "AddedDateTime";
						oADDDTTMCol.DataType = "T";
                        oADDDTTMCol.ParentObject = oTable;
						oADDDTTMCol.Length = 0;
						oADDDTTMCol.UseSearchOrder = 0;
						oADDDTTMCol.ShowSearchOrder = 0;
						// ADDDTTM carries the SQL expression GETDATE() as its default text.
						// SetDefaultValues still sets the field to NullDefault.DateTimeDefault,
						// and no code here evaluates the expression.
						oADDDTTMCol.DefaultValue = "GETDATE()";
						oADDDTTMCol.HasCheckConstraint = false; oTable.Columns.Add("ADDDTTM", oADDDTTMCol);

						Welririx.Core.Data.SchemaColumn oCOMMENTSCol = new Welririx.Core.Data.SchemaColumn();
                        oCOMMENTSCol.Name = "COMMENTS";
						oCOMMENTSCol.CommonID = "Comments";
						// COMMENTS is the only "L" column and has length 0. The other string
						// columns are "V" with explicit lengths.
						oCOMMENTSCol.DataType = "L";
                        oCOMMENTSCol.ParentObject = oTable;
						oCOMMENTSCol.Length = 0;
						oCOMMENTSCol.UseSearchOrder = 0;
						oCOMMENTSCol.ShowSearchOrder = 0;
						oCOMMENTSCol.DefaultValue = "";
						oCOMMENTSCol.HasCheckConstraint = false; oTable.Columns.Add("COMMENTS", oCOMMENTSCol);

						Welririx.Core.Data.SchemaColumn oCOMMENTS_SEARCHCol = new Welririx.Core.Data.SchemaColumn();
                        oCOMMENTS_SEARCHCol.Name = "COMMENTS_SEARCH";
						// COMMENTS_SEARCH is the only column with an empty CommonID. It has no
						// typed property, and it is the only non-key column whose accessor cases
						// skip CanAutoLoad.
						oCOMMENTS_SEARCHCol.CommonID = "";
						oCOMMENTS_SEARCHCol.DataType = "V";
                        oCOMMENTS_SEARCHCol.ParentObject = oTable;
						// 2000 is the largest length declared in this table.
						oCOMMENTS_SEARCHCol.Length = 2000;
						oCOMMENTS_SEARCHCol.UseSearchOrder = 0;
						oCOMMENTS_SEARCHCol.ShowSearchOrder = 0;
						oCOMMENTS_SEARCHCol.DefaultValue = "";
						oCOMMENTS_SEARCHCol.HasCheckConstraint = false; oTable.Columns.Add("COMMENTS_SEARCH", oCOMMENTS_SEARCHCol);

						Welririx.Core.Data.SchemaColumn oDAYOFMONTHCol = new Welririx.Core.Data.SchemaColumn();
                        oDAYOFMONTHCol.Name = "DAYOFMONTH";
						oDAYOFMONTHCol.CommonID = "DayOfMonth";
						// The two "S" columns, DAYOFMONTH and MONTHOFYEAR, are exactly the two
						// Int16 fields. The "I" columns match the Int32 fields and the "T" columns
						// the DateTime fields.
						oDAYOFMONTHCol.DataType = "S";
                        oDAYOFMONTHCol.ParentObject = oTable;
						oDAYOFMONTHCol.Length = 0;
						oDAYOFMONTHCol.UseSearchOrder = 0;
						oDAYOFMONTHCol.ShowSearchOrder = 0;
						oDAYOFMONTHCol.DefaultValue = "";
						oDAYOFMONTHCol.HasCheckConstraint = false; oTable.Columns.Add("DAYOFMONTH", oDAYOFMONTHCol);

						Welririx.Core.Data.SchemaColumn oDAYOFWEEKCol = new Welririx.Core.Data.SchemaColumn();
                        oDAYOFWEEKCol.Name = "DAYOFWEEK";
						oDAYOFWEEKCol.CommonID = "DayofWeek";
						oDAYOFWEEKCol.DataType = "I";
                        oDAYOFWEEKCol.ParentObject = oTable;
						oDAYOFWEEKCol.Length = 0;
						oDAYOFWEEKCol.UseSearchOrder = 0;
						oDAYOFWEEKCol.ShowSearchOrder = 0;
						oDAYOFWEEKCol.DefaultValue = "";
						oDAYOFWEEKCol.HasCheckConstraint = false; oTable.Columns.Add("DAYOFWEEK", oDAYOFWEEKCol);

						Welririx.Core.Data.SchemaColumn oDAYFLAGSCol = new Welririx.Core.Data.SchemaColumn();
                        oDAYFLAGSCol.Name = "DAYFLAGS";
						oDAYFLAGSCol.CommonID = "DaysOftheWeekFlags";
						oDAYFLAGSCol.DataType = "I";
                        oDAYFLAGSCol.ParentObject = oTable;
						oDAYFLAGSCol.Length = 0;
						oDAYFLAGSCol.UseSearchOrder = 0;
						oDAYFLAGSCol.ShowSearchOrder = 0;
						oDAYFLAGSCol.DefaultValue = "";
						oDAYFLAGSCol.HasCheckConstraint = false; oTable.Columns.Add("DAYFLAGS", oDAYFLAGSCol);

						Welririx.Core.Data.SchemaColumn oEFFDATECol = new Welririx.Core.Data.SchemaColumn();
                        oEFFDATECol.Name = "EFFDATE";
						oEFFDATECol.CommonID = "EffectiveDate";
						oEFFDATECol.DataType = "T";
                        oEFFDATECol.ParentObject = oTable;
						oEFFDATECol.Length = 0;
						oEFFDATECol.UseSearchOrder = 0;
						oEFFDATECol.ShowSearchOrder = 0;
						oEFFDATECol.DefaultValue = "";
						oEFFDATECol.HasCheckConstraint = false; oTable.Columns.Add("EFFDATE", oEFFDATECol);

						Welririx.Core.Data.SchemaColumn oWEEKFLAGSCol = new Welririx.Core.Data.SchemaColumn();
                        oWEEKFLAGSCol.Name = "WEEKFLAGS";
						oWEEKFLAGSCol.CommonID = "ExcludeWeekFlags";
						oWEEKFLAGSCol.DataType = "I";
                        oWEEKFLAGSCol.ParentObject = oTable;
						oWEEKFLAGSCol.Length = 0;
						oWEEKFLAGSCol.UseSearchOrder = 0;
						oWEEKFLAGSCol.ShowSearchOrder = 0;
						oWEEKFLAGSCol.DefaultValue = "";
						oWEEKFLAGSCol.HasCheckConstraint = false; oTable.Columns.Add("WEEKFLAGS", oWEEKFLAGSCol);

						Welririx.Core.Data.SchemaColumn oEXPDATECol = new Welririx.Core.Data.SchemaColumn();
                        oEXPDATECol.Name = "EXPDATE";
						oEXPDATECol.CommonID = "ExpireDate";
						oEXPDATECol.DataType = "T";
                        oEXPDATECol.ParentObject = oTable;
						oEXPDATECol.Length = 0;
						oEXPDATECol.UseSearchOrder = 0;
						oEXPDATECol.ShowSearchOrder = 0;
						oEXPDATECol.DefaultValue = "";
						oEXPDATECol.HasCheckConstraint = false; oTable.Columns.Add("EXPDATE", oEXPDATECol);

						Welririx.Core.Data.SchemaColumn oMODBYCol = new Welririx.Core.Data.SchemaColumn();
                        oMODBYCol.Name = "MODBY";
						oMODBYCol.CommonID = "LastModifiedBy";
						oMODBYCol.DataType = "V";
                        oMODBYCol.ParentObject = oTable;
						oMODBYCol.Length = 30;
						oMODBYCol.UseSearchOrder = 0;
						oMODBYCol.ShowSearchOrder = 0;
						oMODBYCol.DefaultValue = "";
						oMODBYCol.HasCheckConstraint = false; oTable.Columns.Add("MODBY", oMODBYCol);

						Welririx.Core.Data.SchemaColumn oMODDTTMCol = new Welririx.Core.Data.SchemaColumn();
                        oMODDTTMCol.Name = "MODDTTM";
						oMODDTTMCol.CommonID = "LastModifiedDateTime";
						oMODDTTMCol.DataType = "T";
                        oMODDTTMCol.ParentObject = oTable;
						oMODDTTMCol.Length = 0;
						oMODDTTMCol.UseSearchOrder = 0;
						oMODDTTMCol.ShowSearchOrder = 0;
						oMODDTTMCol.DefaultValue = "";
						oMODDTTMCol.HasCheckConstraint = false; oTable.Columns.Add("MODDTTM", oMODDTTMCol);

						Welririx.Core.Data.SchemaColumn oMAXDAYSADVCol = new Welririx.Core.Data.SchemaColumn();
                        oMAXDAYSADVCol.Name = "MAXDAYSADV";
						oMAXDAYSADVCol.CommonID = "MaxDaysInAdvance";
						oMAXDAYSADVCol.DataType = "I";
                        oMAXDAYSADVCol.ParentObject = oTable;
						oMAXDAYSADVCol.Length = 0;
						oMAXDAYSADVCol.UseSearchOrder = 0;
						oMAXDAYSADVCol.ShowSearchOrder = 0;
						// MAXDAYSADV and MINDAYSADV declare "0", and SetDefaultValues assigns 0 to
						// both, so a new object starts them at zero.
						oMAXDAYSADVCol.DefaultValue = "0";
						oMAXDAYSADVCol.HasCheckConstraint = false; oTable.Columns.Add("MAXDAYSADV", oMAXDAYSADVCol);

						Welririx.Core.Data.SchemaColumn oMIGSRCKEYCol = new Welririx.Core.Data.SchemaColumn();
                        oMIGSRCKEYCol.Name = "MIGSRCKEY";
						oMIGSRCKEYCol.CommonID = "MigrationSourceKey";
						oMIGSRCKEYCol.DataType = "I";
                        oMIGSRCKEYCol.ParentObject = oTable;
						oMIGSRCKEYCol.Length = 0;
						oMIGSRCKEYCol.UseSearchOrder = 0;
						oMIGSRCKEYCol.ShowSearchOrder = 0;
						oMIGSRCKEYCol.DefaultValue = "";
						oMIGSRCKEYCol.HasCheckConstraint = false; oTable.Columns.Add("MIGSRCKEY", oMIGSRCKEYCol);

						Welririx.Core.Data.SchemaColumn oMINDAYSADVCol = new Welririx.Core.Data.SchemaColumn();
                        oMINDAYSADVCol.Name = "MINDAYSADV";
						oMINDAYSADVCol.CommonID = "MinDaysInAdvance";
						oMINDAYSADVCol.DataType = "I";
                        oMINDAYSADVCol.ParentObject = oTable;
						oMINDAYSADVCol.Length = 0;
						oMINDAYSADVCol.UseSearchOrder = 0;
						oMINDAYSADVCol.ShowSearchOrder = 0;
						oMINDAYSADVCol.DefaultValue = "0";
						oMINDAYSADVCol.HasCheckConstraint = false; oTable.Columns.Add("MINDAYSADV", oMINDAYSADVCol);

						Welririx.Core.Data.SchemaColumn oMONTHOFYEARCol = new Welririx.Core.Data.SchemaColumn();
                        oMONTHOFYEARCol.Name = "MONTHOFYEAR";
						oMONTHOFYEARCol.CommonID = "MonthOfYear";
						oMONTHOFYEARCol.DataType = "S";
                        oMONTHOFYEARCol.ParentObject = oTable;
						oMONTHOFYEARCol.Length = 0;
						oMONTHOFYEARCol.UseSearchOrder = 0;
						oMONTHOFYEARCol.ShowSearchOrder = 0;
						oMONTHOFYEARCol.DefaultValue = "";
						oMONTHOFYEARCol.HasCheckConstraint = false; oTable.Columns.Add("MONTHOFYEAR", oMONTHOFYEARCol);

						Welririx.Core.Data.SchemaColumn oNEXTSCHEDDATECol = new Welririx.Core.Data.SchemaColumn();
                        oNEXTSCHEDDATECol.Name = "NEXTSCHEDDATE";
						oNEXTSCHEDDATECol.CommonID = "NextScheduleDate";
						oNEXTSCHEDDATECol.DataType = "T";
                        oNEXTSCHEDDATECol.ParentObject = oTable;
						oNEXTSCHEDDATECol.Length = 0;
						oNEXTSCHEDDATECol.UseSearchOrder = 0;
						oNEXTSCHEDDATECol.ShowSearchOrder = 0;
						oNEXTSCHEDDATECol.DefaultValue = "";
						oNEXTSCHEDDATECol.HasCheckConstraint = false; oTable.Columns.Add("NEXTSCHEDDATE", oNEXTSCHEDDATECol);

						Welririx.Core.Data.SchemaColumn oREPEATHOURSCol = new Welririx.Core.Data.SchemaColumn();
                        oREPEATHOURSCol.Name = "REPEATHOURS";
						oREPEATHOURSCol.CommonID = "RepeatHours";
						oREPEATHOURSCol.DataType = "I";
                        oREPEATHOURSCol.ParentObject = oTable;
						oREPEATHOURSCol.Length = 0;
						oREPEATHOURSCol.UseSearchOrder = 0;
						oREPEATHOURSCol.ShowSearchOrder = 0;
						oREPEATHOURSCol.DefaultValue = "";
						oREPEATHOURSCol.HasCheckConstraint = false; oTable.Columns.Add("REPEATHOURS", oREPEATHOURSCol);

						Welririx.Core.Data.SchemaColumn oREPEATMINUTESCol = new Welririx.Core.Data.SchemaColumn();
                        oREPEATMINUTESCol.Name = "REPEATMINUTES";
						oREPEATMINUTESCol.CommonID = "RepeatMinutes";
						oREPEATMINUTESCol.DataType = "I";
                        oREPEATMINUTESCol.ParentObject = oTable;
						oREPEATMINUTESCol.Length = 0;
						oREPEATMINUTESCol.UseSearchOrder = 0;
						oREPEATMINUTESCol.ShowSearchOrder = 0;
						oREPEATMINUTESCol.DefaultValue = "";
						oREPEATMINUTESCol.HasCheckConstraint = false; oTable.Columns.Add("REPEATMINUTES", oREPEATMINUTESCol);

						Welririx.Core.Data.SchemaColumn oREPEATUNTILHOURSCol = new Welririx.Core.Data.SchemaColumn();
                        oREPEATUNTILHOURSCol.Name = "REPEATUNTILHOURS";
						oREPEATUNTILHOURSCol.CommonID = "RepeatUntilHours";
						oREPEATUNTILHOURSCol.DataType = "I";
                        oREPEATUNTILHOURSCol.ParentObject = oTable;
						oREPEATUNTILHOURSCol.Length = 0;
						oREPEATUNTILHOURSCol.UseSearchOrder = 0;
						oREPEATUNTILHOURSCol.ShowSearchOrder = 0;
						oREPEATUNTILHOURSCol.DefaultValue = "";
						oREPEATUNTILHOURSCol.HasCheckConstraint = false; oTable.Columns.Add("REPEATUNTILHOURS", oREPEATUNTILHOURSCol);

						Welririx.Core.Data.SchemaColumn oREPEATUNTILMINCol = new Welririx.Core.Data.SchemaColumn();
                        oREPEATUNTILMINCol.Name = "REPEATUNTILMIN";
						oREPEATUNTILMINCol.CommonID = "RepeatUntilMin";
						oREPEATUNTILMINCol.DataType = "I";
                        oREPEATUNTILMINCol.ParentObject = oTable;
						oREPEATUNTILMINCol.Length = 0;
						oREPEATUNTILMINCol.UseSearchOrder = 0;
						oREPEATUNTILMINCol.ShowSearchOrder = 0;
						oREPEATUNTILMINCol.DefaultValue = "";
						oREPEATUNTILMINCol.HasCheckConstraint = false; oTable.Columns.Add("REPEATUNTILMIN", oREPEATUNTILMINCol);

						Welririx.Core.Data.SchemaColumn oREPEATUNTILTIMECol = new Welririx.Core.Data.SchemaColumn();
                        oREPEATUNTILTIMECol.Name = "REPEATUNTILTIME";
						oREPEATUNTILTIMECol.CommonID = "RepeatUntilTime";
						oREPEATUNTILTIMECol.DataType = "T";
                        oREPEATUNTILTIMECol.ParentObject = oTable;
						oREPEATUNTILTIMECol.Length = 0;
						oREPEATUNTILTIMECol.UseSearchOrder = 0;
						oREPEATUNTILTIMECol.ShowSearchOrder = 0;
						oREPEATUNTILTIMECol.DefaultValue = "";
						oREPEATUNTILTIMECol.HasCheckConstraint = false; oTable.Columns.Add("REPEATUNTILTIME", oREPEATUNTILTIMECol);

						Welririx.Core.Data.SchemaColumn oSCHEDTYPECol = new Welririx.Core.Data.SchemaColumn();
                        oSCHEDTYPECol.Name = "SCHEDTYPE";
						oSCHEDTYPECol.CommonID = "ScheduleType";
						oSCHEDTYPECol.DataType = "I";
                        oSCHEDTYPECol.ParentObject = oTable;
						oSCHEDTYPECol.Length = 0;
						oSCHEDTYPECol.UseSearchOrder = 0;
						oSCHEDTYPECol.ShowSearchOrder = 0;
						// This default of "1" matches SetDefaultValues. HasCheckConstraint is true
						// only here and on WEEKOFMONTH, the two columns exposed as enums.
						oSCHEDTYPECol.DefaultValue = "1";
						oSCHEDTYPECol.HasCheckConstraint = true; oTable.Columns.Add("SCHEDTYPE", oSCHEDTYPECol);

						Welririx.Core.Data.SchemaColumn oSKIPDAYSCol = new Welririx.Core.Data.SchemaColumn();
                        oSKIPDAYSCol.Name = "SKIPDAYS";
						oSKIPDAYSCol.CommonID = "SkipDays";
						oSKIPDAYSCol.DataType = "I";
                        oSKIPDAYSCol.ParentObject = oTable;
						oSKIPDAYSCol.Length = 0;
						oSKIPDAYSCol.UseSearchOrder = 0;
						oSKIPDAYSCol.ShowSearchOrder = 0;
						oSKIPDAYSCol.DefaultValue = "";
						oSKIPDAYSCol.HasCheckConstraint = false; oTable.Columns.Add("SKIPDAYS", oSKIPDAYSCol);

						Welririx.Core.Data.SchemaColumn oSKIPMONTHSCol = new Welririx.Core.Data.SchemaColumn();
                        oSKIPMONTHSCol.Name = "SKIPMONTHS";
						oSKIPMONTHSCol.CommonID = "SkipMonths";
						oSKIPMONTHSCol.DataType = "I";
                        oSKIPMONTHSCol.ParentObject = oTable;
						oSKIPMONTHSCol.Length = 0;
						oSKIPMONTHSCol.UseSearchOrder = 0;
						oSKIPMONTHSCol.ShowSearchOrder = 0;
						oSKIPMONTHSCol.DefaultValue = "";
						oSKIPMONTHSCol.HasCheckConstraint = false; oTable.Columns.Add("SKIPMONTHS", oSKIPMONTHSCol);

						Welririx.Core.Data.SchemaColumn oSKIPWEEKSCol = new Welririx.Core.Data.SchemaColumn();
                        oSKIPWEEKSCol.Name = "SKIPWEEKS";
						oSKIPWEEKSCol.CommonID = "SkipWeeks";
						oSKIPWEEKSCol.DataType = "I";
                        oSKIPWEEKSCol.ParentObject = oTable;
						oSKIPWEEKSCol.Length = 0;
						oSKIPWEEKSCol.UseSearchOrder = 0;
						oSKIPWEEKSCol.ShowSearchOrder = 0;
						oSKIPWEEKSCol.DefaultValue = "";
						oSKIPWEEKSCol.HasCheckConstraint = false; oTable.Columns.Add("SKIPWEEKS", oSKIPWEEKSCol);

						Welririx.Core.Data.SchemaColumn oSTARTDATECol = new Welririx.Core.Data.SchemaColumn();
                        oSTARTDATECol.Name = "STARTDATE";
						oSTARTDATECol.CommonID = "StartingDate";
						oSTARTDATECol.DataType = "T";
                        oSTARTDATECol.ParentObject = oTable;
						oSTARTDATECol.Length = 0;
						oSTARTDATECol.UseSearchOrder = 0;
						oSTARTDATECol.ShowSearchOrder = 0;
						oSTARTDATECol.DefaultValue = "";
						oSTARTDATECol.HasCheckConstraint = false; oTable.Columns.Add("STARTDATE", oSTARTDATECol);

						Welririx.Core.Data.SchemaColumn oTASKREPEATCol = new Welririx.Core.Data.SchemaColumn();
                        oTASKREPEATCol.Name = "TASKREPEAT";
						oTASKREPEATCol.CommonID = "TaskRepeat";
						oTASKREPEATCol.DataType = "V";
                        oTASKREPEATCol.ParentObject = oTable;
						// TASKREPEAT is declared as a single-character column.
						oTASKREPEATCol.Length = 1;
						oTASKREPEATCol.UseSearchOrder = 0;
						oTASKREPEATCol.ShowSearchOrder = 0;
						oTASKREPEATCol.DefaultValue = "";
						oTASKREPEATCol.HasCheckConstraint = false; oTable.Columns.Add("TASKREPEAT", oTASKREPEATCol);

						Welririx.Core.Data.SchemaColumn oTIMESCHEDKEYCol = new Welririx.Core.Data.SchemaColumn();
                        oTIMESCHEDKEYCol.Name = "TIMESCHEDKEY";
						oTIMESCHEDKEYCol.CommonID = "TimeScheduleKey";
						oTIMESCHEDKEYCol.DataType = "I";
                        oTIMESCHEDKEYCol.ParentObject = oTable;
						oTIMESCHEDKEYCol.Length = 0;
						oTIMESCHEDKEYCol.UseSearchOrder = 0;
						oTIMESCHEDKEYCol.ShowSearchOrder = 0;
						oTIMESCHEDKEYCol.DefaultValue = "";
						oTIMESCHEDKEYCol.HasCheckConstraint = false;
						// The key column gets Key "PRIMARY" and a RefTable, and it is the only
						// entry added to PrimaryKeyColl. This agrees with the single DBRef the
						// constructors add to KeyColumns.
						oTIMESCHEDKEYCol.Key = "PRIMARY";
						oTIMESCHEDKEYCol.RefTable = "ZEQ_TIMESCHEDULE";
						oTable.PrimaryKeyColl.Add("TIMESCHEDKEY");oTable.Columns.Add("TIMESCHEDKEY", oTIMESCHEDKEYCol);

						Welririx.Core.Data.SchemaColumn oWEEKOFMONTHCol = new Welririx.Core.Data.SchemaColumn();
                        oWEEKOFMONTHCol.Name = "WEEKOFMONTH";
						oWEEKOFMONTHCol.CommonID = "WeekOfMonth";
						oWEEKOFMONTHCol.DataType = "I";
                        oWEEKOFMONTHCol.ParentObject = oTable;
						oWEEKOFMONTHCol.Length = 0;
						oWEEKOFMONTHCol.UseSearchOrder = 0;
						oWEEKOFMONTHCol.ShowSearchOrder = 0;
						// WEEKOFMONTH defaults to "1", the same value SetDefaultValues stores.
						oWEEKOFMONTHCol.DefaultValue = "1";
						oWEEKOFMONTHCol.HasCheckConstraint = true; oTable.Columns.Add("WEEKOFMONTH", oWEEKOFMONTHCol);

						Welririx.Core.Data.SchemaColumn oYEARLYDATECol = new Welririx.Core.Data.SchemaColumn();
                        oYEARLYDATECol.Name = "YEARLYDATE";
						oYEARLYDATECol.CommonID = "YearlyDate";
						oYEARLYDATECol.DataType = "T";
                        oYEARLYDATECol.ParentObject = oTable;
						oYEARLYDATECol.Length = 0;
						oYEARLYDATECol.UseSearchOrder = 0;
						oYEARLYDATECol.ShowSearchOrder = 0;
						oYEARLYDATECol.DefaultValue = "";
						oYEARLYDATECol.HasCheckConstraint = false; oTable.Columns.Add("YEARLYDATE", oYEARLYDATECol);
					    // m_SchemaTable is assigned only after all 31 columns and the primary key
					    // entry have been added.
					    m_SchemaTable = oTable;
                    }
                }
            }
            // Every caller, including the one that built the table, receives the shared instance,
            // so any change made to it is visible to all instances.
            oTable = m_SchemaTable;
            return oResult;
        }
        
        /// <summary>
        /// Returns Success without reading or changing the pool passed by ref.
        /// </summary>
        public static Welririx.Core.Result GetFKRelationships(ref Welririx.Core.Data.RelationPool oFKRelationships)
        {
            Welririx.Core.Result oResult = Welririx.Core.Result.Success;
            //we have no fk to worry about for this instance.
            return oResult;
        }
        
        /// <summary>
        /// Returns null for every id, null included, so callers must handle a null table name.
        /// </summary>
        public static string GetTableNameOfChildCollection(string sFKCommonID)
       {
            return null;
        }
        
        #endregion

        #region Application Developer Generated Code Here
        #endregion
        #endregion Schema

        #region Property Accessors
        /// <summary>
        /// Name-based setter. The name is upper-cased and matched against the 31 column names, not
        /// the property names; any other name goes to base.SetDataValue. Each case tests the boxed
        /// runtime type with is, so no conversion happens: an Int32 sent for an Int16 column, or
        /// any null, returns error 28011 and changes nothing. Unlike the properties, the value is
        /// stored as given even when empty.
        /// </summary>
        public override Welririx.Core.Result SetDataValue(string name, object value)
        {
            // oResult stays Success for every accepted value. Only a type mismatch or the base
            // call replaces it.
            Welririx.Core.Result oResult = Welririx.Core.Result.Success;
            switch (name.ToUpper())
            {

                case "ADDBY":
                    // The match ignores case, but CanAutoLoad receives the name exactly as the
                    // caller wrote it, not upper-cased.
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    // is returns false for null, so SetDataValue("ADDBY", null) returns the
                    // invalid-value error. Clearing a string column through this method needs a
                    // non-null value.
                    if (value is System.String)
                    {
                        // String != compares contents, so an equal string in a different instance
                        // does not mark the column dirty.
                        if ((System.String)value != _timeScheduleBaseData.ADDBY)
                        {
                            _timeScheduleBaseData.SetDirty("ADDBY");
                            _timeScheduleBaseData.ADDBY = (System.String)value;
							// The event fires inside the change branch, before the null flag below
							// is updated for the new value.
							this.InternalOnPropertyChanged("ADDBY", _timeScheduleBaseData.ADDBY);

                        }
                        // The raw value stays in the field even when empty. Only the null flag
                        // records emptiness here, whereas the property setters also store
                        // NullDefault.
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("ADDBY");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("ADDBY");
                        }
                    }
                    else
                    {
                        // The message names the column, the expected type and the rejected value
                        // via Convert.ToString, which turns null into an empty string. The element
                        // name in the result varies with the expected type.
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_String", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.String", System.Convert.ToString(value) }));
                    }
                    break;
                // DateTime columns require a boxed DateTime. A date sent as text is rejected, not
                // parsed.
                case "ADDDTTM":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.DateTime)
                    {
                        if ((System.DateTime)value != _timeScheduleBaseData.ADDDTTM)
                        {
                            _timeScheduleBaseData.SetDirty("ADDDTTM");
                            _timeScheduleBaseData.ADDDTTM = (System.DateTime)value;
							this.InternalOnPropertyChanged("ADDDTTM", _timeScheduleBaseData.ADDDTTM);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("ADDDTTM");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("ADDDTTM");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_DateTime", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.DateTime", System.Convert.ToString(value) }));
                    }
                    break;
                case "COMMENTS":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.String)
                    {
                        if ((System.String)value != _timeScheduleBaseData.COMMENTS)
                        {
                            _timeScheduleBaseData.SetDirty("COMMENTS");
                            _timeScheduleBaseData.COMMENTS = (System.String)value;
							this.InternalOnPropertyChanged("COMMENTS", _timeScheduleBaseData.COMMENTS);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("COMMENTS");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("COMMENTS");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_String", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.String", System.Convert.ToString(value) }));
                    }
                    break;
                // Apart from the key, this is the only case that skips CanAutoLoad and LoadByKey,
                // so setting COMMENTS_SEARCH never starts a load.
                case "COMMENTS_SEARCH":
                    if (value is System.String)
                    {
                        if ((System.String)value != _timeScheduleBaseData.COMMENTS_SEARCH)
                        {
                            _timeScheduleBaseData.SetDirty("COMMENTS_SEARCH");
                            _timeScheduleBaseData.COMMENTS_SEARCH = (System.String)value;
							this.InternalOnPropertyChanged("COMMENTS_SEARCH", _timeScheduleBaseData.COMMENTS_SEARCH);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("COMMENTS_SEARCH");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("COMMENTS_SEARCH");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_String", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.String", System.Convert.ToString(value) }));
                    }
                    break;
                // DAYFLAGS takes any Int32, so any bit pattern is stored as given.
                case "DAYFLAGS":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.Int32)
                    {
                        if ((System.Int32)value != _timeScheduleBaseData.DAYFLAGS)
                        {
                            _timeScheduleBaseData.SetDirty("DAYFLAGS");
                            _timeScheduleBaseData.DAYFLAGS = (System.Int32)value;
							this.InternalOnPropertyChanged("DAYFLAGS", _timeScheduleBaseData.DAYFLAGS);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("DAYFLAGS");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("DAYFLAGS");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_Int32", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", System.Convert.ToString(value) }));
                    }
                    break;

                // Requires a boxed Int16. SetDataValue("DAYOFMONTH", 15) sends an Int32 and gets
                // error 28011, while (short)15 is stored.
                case "DAYOFMONTH":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.Int16)
                    {
                        if ((System.Int16)value != _timeScheduleBaseData.DAYOFMONTH)
                        {
                            _timeScheduleBaseData.SetDirty("DAYOFMONTH");
                            _timeScheduleBaseData.DAYOFMONTH = (System.Int16)value;
							this.InternalOnPropertyChanged("DAYOFMONTH", _timeScheduleBaseData.DAYOFMONTH);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("DAYOFMONTH");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("DAYOFMONTH");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_Int16", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int16", System.Convert.ToString(value) }));
                    }
                    break;

                case "DAYOFWEEK":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.Int32)
                    {
                        if ((System.Int32)value != _timeScheduleBaseData.DAYOFWEEK)
                        {
                            _timeScheduleBaseData.SetDirty("DAYOFWEEK");
                            _timeScheduleBaseData.DAYOFWEEK = (System.Int32)value;
							this.InternalOnPropertyChanged("DAYOFWEEK", _timeScheduleBaseData.DAYOFWEEK);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("DAYOFWEEK");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("DAYOFWEEK");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_Int32", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", System.Convert.ToString(value) }));
                    }
                    break;
                // EFFDATE set here feeds IsEffective just as the EffectiveDate property does. An
                // empty DateTime is stored as given rather than being replaced by
                // NullDefault.DateTimeDefault.
                case "EFFDATE":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.DateTime)
                    {
                        if ((System.DateTime)value != _timeScheduleBaseData.EFFDATE)
                        {
                            _timeScheduleBaseData.SetDirty("EFFDATE");
                            _timeScheduleBaseData.EFFDATE = (System.DateTime)value;
							this.InternalOnPropertyChanged("EFFDATE", _timeScheduleBaseData.EFFDATE);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("EFFDATE");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("EFFDATE");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_DateTime", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.DateTime", System.Convert.ToString(value) }));
                    }
                    break;
                case "EXPDATE":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.DateTime)
                    {
                        if ((System.DateTime)value != _timeScheduleBaseData.EXPDATE)
                        {
                            _timeScheduleBaseData.SetDirty("EXPDATE");
                            _timeScheduleBaseData.EXPDATE = (System.DateTime)value;
							this.InternalOnPropertyChanged("EXPDATE", _timeScheduleBaseData.EXPDATE);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("EXPDATE");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("EXPDATE");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_DateTime", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.DateTime", System.Convert.ToString(value) }));
                    }
                    break;

                // MAXDAYSADV keeps whatever Int32 arrives. Whether 0 counts as null is up to
                // IsEmptyValue, and the field holds 0 either way.
                case "MAXDAYSADV":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.Int32)
                    {
                        if ((System.Int32)value != _timeScheduleBaseData.MAXDAYSADV)
                        {
                            _timeScheduleBaseData.SetDirty("MAXDAYSADV");
                            _timeScheduleBaseData.MAXDAYSADV = (System.Int32)value;
							this.InternalOnPropertyChanged("MAXDAYSADV", _timeScheduleBaseData.MAXDAYSADV);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("MAXDAYSADV");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("MAXDAYSADV");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_Int32", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", System.Convert.ToString(value) }));
                    }
                    break;

                case "MIGSRCKEY":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.Int32)
                    {
                        if ((System.Int32)value != _timeScheduleBaseData.MIGSRCKEY)
                        {
                            _timeScheduleBaseData.SetDirty("MIGSRCKEY");
                            _timeScheduleBaseData.MIGSRCKEY = (System.Int32)value;
							this.InternalOnPropertyChanged("MIGSRCKEY", _timeScheduleBaseData.MIGSRCKEY);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("MIGSRCKEY");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("MIGSRCKEY");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_Int32", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", System.Convert.ToString(value) }));
                    }
                    break;

                case "MINDAYSADV":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.Int32)
                    {
                        if ((System.Int32)value != _timeScheduleBaseData.MINDAYSADV)
                        {
                            _timeScheduleBaseData.SetDirty("MINDAYSADV");
                            _timeScheduleBaseData.MINDAYSADV = (System.Int32)value;
							this.InternalOnPropertyChanged("MINDAYSADV", _timeScheduleBaseData.MINDAYSADV);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("MINDAYSADV");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("MINDAYSADV");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_Int32", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", System.Convert.ToString(value) }));
                    }
                    break;
                // MODBY, like ADDBY, has no typed property, so this case is its only write path in
                // this class.
                case "MODBY":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.String)
                    {
                        if ((System.String)value != _timeScheduleBaseData.MODBY)
                        {
                            _timeScheduleBaseData.SetDirty("MODBY");
                            _timeScheduleBaseData.MODBY = (System.String)value;
							this.InternalOnPropertyChanged("MODBY", _timeScheduleBaseData.MODBY);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("MODBY");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("MODBY");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_String", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.String", System.Convert.ToString(value) }));
                    }
                    break;
                case "MODDTTM":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.DateTime)
                    {
                        if ((System.DateTime)value != _timeScheduleBaseData.MODDTTM)
                        {
                            _timeScheduleBaseData.SetDirty("MODDTTM");
                            _timeScheduleBaseData.MODDTTM = (System.DateTime)value;
							this.InternalOnPropertyChanged("MODDTTM", _timeScheduleBaseData.MODDTTM);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("MODDTTM");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("MODDTTM");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_DateTime", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.DateTime", System.Convert.ToString(value) }));
                    }
                    break;

                // Same Int16 rule as DAYOFMONTH: a boxed Int32 such as 3 is rejected, (short)3 is
                // accepted.
                case "MONTHOFYEAR":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.Int16)
                    {
                        if ((System.Int16)value != _timeScheduleBaseData.MONTHOFYEAR)
                        {
                            _timeScheduleBaseData.SetDirty("MONTHOFYEAR");
                            _timeScheduleBaseData.MONTHOFYEAR = (System.Int16)value;
							this.InternalOnPropertyChanged("MONTHOFYEAR", _timeScheduleBaseData.MONTHOFYEAR);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("MONTHOFYEAR");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("MONTHOFYEAR");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_Int16", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int16", System.Convert.ToString(value) }));
                    }
                    break;
                // NEXTSCHEDDATE is stored exactly as supplied. Nothing here recomputes it from the
                // repeat or skip columns.
                case "NEXTSCHEDDATE":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.DateTime)
                    {
                        if ((System.DateTime)value != _timeScheduleBaseData.NEXTSCHEDDATE)
                        {
                            _timeScheduleBaseData.SetDirty("NEXTSCHEDDATE");
                            _timeScheduleBaseData.NEXTSCHEDDATE = (System.DateTime)value;
							this.InternalOnPropertyChanged("NEXTSCHEDDATE", _timeScheduleBaseData.NEXTSCHEDDATE);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("NEXTSCHEDDATE");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("NEXTSCHEDDATE");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_DateTime", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.DateTime", System.Convert.ToString(value) }));
                    }
                    break;

                // REPEATHOURS, like the other Int32 cases, takes only a boxed Int32; a long or a
                // short is rejected with error 28011.
                case "REPEATHOURS":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.Int32)
                    {
                        if ((System.Int32)value != _timeScheduleBaseData.REPEATHOURS)
                        {
                            _timeScheduleBaseData.SetDirty("REPEATHOURS");
                            _timeScheduleBaseData.REPEATHOURS = (System.Int32)value;
							this.InternalOnPropertyChanged("REPEATHOURS", _timeScheduleBaseData.REPEATHOURS);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("REPEATHOURS");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("REPEATHOURS");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_Int32", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", System.Convert.ToString(value) }));
                    }
                    break;

                case "REPEATMINUTES":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.Int32)
                    {
                        if ((System.Int32)value != _timeScheduleBaseData.REPEATMINUTES)
                        {
                            _timeScheduleBaseData.SetDirty("REPEATMINUTES");
                            _timeScheduleBaseData.REPEATMINUTES = (System.Int32)value;
							this.InternalOnPropertyChanged("REPEATMINUTES", _timeScheduleBaseData.REPEATMINUTES);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("REPEATMINUTES");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("REPEATMINUTES");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_Int32", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", System.Convert.ToString(value) }));
                    }
                    break;

                case "REPEATUNTILHOURS":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.Int32)
                    {
                        if ((System.Int32)value != _timeScheduleBaseData.REPEATUNTILHOURS)
                        {
                            _timeScheduleBaseData.SetDirty("REPEATUNTILHOURS");
                            _timeScheduleBaseData.REPEATUNTILHOURS = (System.Int32)value;
							this.InternalOnPropertyChanged("REPEATUNTILHOURS", _timeScheduleBaseData.REPEATUNTILHOURS);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("REPEATUNTILHOURS");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("REPEATUNTILHOURS");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_Int32", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", System.Convert.ToString(value) }));
                    }
                    break;

                case "REPEATUNTILMIN":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.Int32)
                    {
                        if ((System.Int32)value != _timeScheduleBaseData.REPEATUNTILMIN)
                        {
                            _timeScheduleBaseData.SetDirty("REPEATUNTILMIN");
                            _timeScheduleBaseData.REPEATUNTILMIN = (System.Int32)value;
							this.InternalOnPropertyChanged("REPEATUNTILMIN", _timeScheduleBaseData.REPEATUNTILMIN);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("REPEATUNTILMIN");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("REPEATUNTILMIN");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_Int32", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", System.Convert.ToString(value) }));
                    }
                    break;
                // REPEATUNTILTIME follows the DateTime rule: only a boxed DateTime is accepted,
                // and an empty value stays in the field with just the null flag set.
                case "REPEATUNTILTIME":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.DateTime)
                    {
                        if ((System.DateTime)value != _timeScheduleBaseData.REPEATUNTILTIME)
                        {
                            _timeScheduleBaseData.SetDirty("REPEATUNTILTIME");
                            _timeScheduleBaseData.REPEATUNTILTIME = (System.DateTime)value;
							this.InternalOnPropertyChanged("REPEATUNTILTIME", _timeScheduleBaseData.REPEATUNTILTIME);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("REPEATUNTILTIME");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("REPEATUNTILTIME");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_DateTime", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.DateTime", System.Convert.ToString(value) }));
                    }
                    break;
				// Accepts two types. A TimeScheduleType goes to SetProperty under the property
				// name ScheduleType. A raw Int32 is stored directly, with no Nothing check and no
				// range check. Any other type, including a short or a long, gets error 28011.
				case "SCHEDTYPE":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					if (value is TimeScheduleType)
					{
						// This branch does no dirty, null or event work itself. All of that
						// depends on the SetProperty call.
						this.SetProperty("ScheduleType", value);
					}
					else if (value is Int32)
					{
						// The Int32 path bypasses the enum, so a value such as 99 is stored as
						// given and later read back through ScheduleType as an undefined enum
						// value.
						if ((Int32)value != _timeScheduleBaseData.SCHEDTYPE)
						{
                            _timeScheduleBaseData.SetDirty("SCHEDTYPE");
							_timeScheduleBaseData.SCHEDTYPE = (Int32)value;
							this.InternalOnPropertyChanged("SCHEDTYPE", _timeScheduleBaseData.SCHEDTYPE);

						}
						if (Component.IsEmptyValue(value))
						{
							_timeScheduleBaseData.SetNull("SCHEDTYPE");
						}
						else
						{
							_timeScheduleBaseData.SetNotNull("SCHEDTYPE");
						}
					}
					else
					{
						oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_Int32", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", System.Convert.ToString(value) }));
					}
					break;

                case "SKIPDAYS":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.Int32)
                    {
                        if ((System.Int32)value != _timeScheduleBaseData.SKIPDAYS)
                        {
                            _timeScheduleBaseData.SetDirty("SKIPDAYS");
                            _timeScheduleBaseData.SKIPDAYS = (System.Int32)value;
							this.InternalOnPropertyChanged("SKIPDAYS", _timeScheduleBaseData.SKIPDAYS);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("SKIPDAYS");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("SKIPDAYS");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_Int32", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", System.Convert.ToString(value) }));
                    }
                    break;

                case "SKIPMONTHS":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.Int32)
                    {
                        if ((System.Int32)value != _timeScheduleBaseData.SKIPMONTHS)
                        {
                            _timeScheduleBaseData.SetDirty("SKIPMONTHS");
                            _timeScheduleBaseData.SKIPMONTHS = (System.Int32)value;
							this.InternalOnPropertyChanged("SKIPMONTHS", _timeScheduleBaseData.SKIPMONTHS);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("SKIPMONTHS");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("SKIPMONTHS");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_Int32", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", System.Convert.ToString(value) }));
                    }
                    break;

                case "SKIPWEEKS":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.Int32)
                    {
                        if ((System.Int32)value != _timeScheduleBaseData.SKIPWEEKS)
                        {
                            _timeScheduleBaseData.SetDirty("SKIPWEEKS");
                            _timeScheduleBaseData.SKIPWEEKS = (System.Int32)value;
							this.InternalOnPropertyChanged("SKIPWEEKS", _timeScheduleBaseData.SKIPWEEKS);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("SKIPWEEKS");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("SKIPWEEKS");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_Int32", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", System.Convert.ToString(value) }));
                    }
                    break;
                case "STARTDATE":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.DateTime)
                    {
                        if ((System.DateTime)value != _timeScheduleBaseData.STARTDATE)
                        {
                            _timeScheduleBaseData.SetDirty("STARTDATE");
                            _timeScheduleBaseData.STARTDATE = (System.DateTime)value;
							this.InternalOnPropertyChanged("STARTDATE", _timeScheduleBaseData.STARTDATE);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("STARTDATE");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("STARTDATE");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_DateTime", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.DateTime", System.Convert.ToString(value) }));
                    }
                    break;
                // TASKREPEAT strings of any length are accepted here, despite the length-1 column.
                case "TASKREPEAT":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.String)
                    {
                        if ((System.String)value != _timeScheduleBaseData.TASKREPEAT)
                        {
                            _timeScheduleBaseData.SetDirty("TASKREPEAT");
                            _timeScheduleBaseData.TASKREPEAT = (System.String)value;
							this.InternalOnPropertyChanged("TASKREPEAT", _timeScheduleBaseData.TASKREPEAT);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("TASKREPEAT");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("TASKREPEAT");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_String", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.String", System.Convert.ToString(value) }));
                    }
                    break;
				// Key case with no auto-load. On a real change it clears IsValid and IsLoaded
				// before storing the key, then calls NotifyParent and raises the event, all before
				// the null flag is updated. Sending the same key again only refreshes the null
				// flag.
				case "TIMESCHEDKEY":
					if (value is System.Int32)
					{
						if ((System.Int32)value != _timeScheduleBaseData.TIMESCHEDKEY)
						{
                            _timeScheduleBaseData.SetDirty("TIMESCHEDKEY");
							this.IsValid = false; this.IsLoaded = false;
							_timeScheduleBaseData.TIMESCHEDKEY = (System.Int32)value;
							// NotifyParent runs before the change event, the same order the
							// TimeScheduleKey setter uses.
							this.NotifyParent(); this.InternalOnPropertyChanged("TIMESCHEDKEY", _timeScheduleBaseData.TIMESCHEDKEY);

						}
						if (Component.IsEmptyValue(value))
						{
							_timeScheduleBaseData.SetNull("TIMESCHEDKEY");
						}
						else
						{
							_timeScheduleBaseData.SetNotNull("TIMESCHEDKEY");
						}
					}
					else
					{
						oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_Int32", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", System.Convert.ToString(value) }));
					}
					break;

                // WEEKFLAGS is the name-based route to ExcludeWeekFlags. The property name itself
                // is not a case here.
                case "WEEKFLAGS":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.Int32)
                    {
                        if ((System.Int32)value != _timeScheduleBaseData.WEEKFLAGS)
                        {
                            _timeScheduleBaseData.SetDirty("WEEKFLAGS");
                            _timeScheduleBaseData.WEEKFLAGS = (System.Int32)value;
							this.InternalOnPropertyChanged("WEEKFLAGS", _timeScheduleBaseData.WEEKFLAGS);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("WEEKFLAGS");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("WEEKFLAGS");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_Int32", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", System.Convert.ToString(value) }));
                    }
                    break;
				// Mirrors SCHEDTYPE. A WeekOfMonth value goes to SetProperty under the name
				// WeekOfMonth, an Int32 is stored raw without the Nothing check, and anything else
				// gets error 28011.
				case "WEEKOFMONTH":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					if (value is WeekOfMonth)
					{
						this.SetProperty("WeekOfMonth", value);
					}
					else if (value is Int32)
					{
						if ((Int32)value != _timeScheduleBaseData.WEEKOFMONTH)
						{
                            _timeScheduleBaseData.SetDirty("WEEKOFMONTH");
							_timeScheduleBaseData.WEEKOFMONTH = (Int32)value;
							this.InternalOnPropertyChanged("WEEKOFMONTH", _timeScheduleBaseData.WEEKOFMONTH);

						}
						if (Component.IsEmptyValue(value))
						{
							_timeScheduleBaseData.SetNull("WEEKOFMONTH");
						}
						else
						{
							_timeScheduleBaseData.SetNotNull("WEEKOFMONTH");
						}
					}
					else
					{
						oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_Int32", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", System.Convert.ToString(value) }));
					}
					break;
                // YEARLYDATE is the last column case. An empty DateTime keeps its raw value with
                // only the null flag set.
                case "YEARLYDATE":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.DateTime)
                    {
                        if ((System.DateTime)value != _timeScheduleBaseData.YEARLYDATE)
                        {
                            _timeScheduleBaseData.SetDirty("YEARLYDATE");
                            _timeScheduleBaseData.YEARLYDATE = (System.DateTime)value;
							this.InternalOnPropertyChanged("YEARLYDATE", _timeScheduleBaseData.YEARLYDATE);

                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _timeScheduleBaseData.SetNull("YEARLYDATE");
                        }
                        else
                        {
                            _timeScheduleBaseData.SetNotNull("YEARLYDATE");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_DateTime", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.DateTime", System.Convert.ToString(value) }));
                    }
                    break;
                // Names not in this table, including property names that differ from their columns
                // such as "StartingDate", go to the base class, and its result is returned
                // unchanged.
                default:
                    oResult = base.SetDataValue(name, value);
                    break;
            }
            return oResult;
        }
		/// <summary>
		/// Returns the boxed field for a column name, after the same CanAutoLoad check the
		/// properties use, except for COMMENTS_SEARCH and TIMESCHEDKEY. SCHEDTYPE and WEEKOFMONTH
		/// come back as boxed Int32, not as enums, so comparing them with TimeScheduleType or
		/// WeekOfMonth needs a cast. Unknown names go to base.GetDataValue.
		/// </summary>
		public override object GetDataValue(string name)
		{
            // Every case assigns oValue, so null reaches the caller only from a null string field
            // or from the base call.
            object oValue = null;
			switch (name.ToUpper())
			{
				case "ADDBY":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.ADDBY;
					break;
				case "ADDDTTM":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.ADDDTTM;
					break;
				case "COMMENTS":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.COMMENTS;
					break;
				case "COMMENTS_SEARCH":
					// Read without auto-load. SetDefaultValues never assigns this field, so it
					// holds null until something sets it.
					oValue = _timeScheduleBaseData.COMMENTS_SEARCH;
					break;
				case "DAYFLAGS":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.DAYFLAGS;
					break;
				case "DAYOFMONTH":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.DAYOFMONTH;
					break;
				case "DAYOFWEEK":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.DAYOFWEEK;
					break;
				case "EFFDATE":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.EFFDATE;
					break;
				case "EXPDATE":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.EXPDATE;
					break;
				case "MAXDAYSADV":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.MAXDAYSADV;
					break;
				case "MIGSRCKEY":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.MIGSRCKEY;
					break;
				case "MINDAYSADV":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.MINDAYSADV;
					break;
				case "MODBY":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.MODBY;
					break;
				case "MODDTTM":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.MODDTTM;
					break;
				case "MONTHOFYEAR":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.MONTHOFYEAR;
					break;
				case "NEXTSCHEDDATE":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.NEXTSCHEDDATE;
					break;
				case "REPEATHOURS":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.REPEATHOURS;
					break;
				case "REPEATMINUTES":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.REPEATMINUTES;
					break;
				case "REPEATUNTILHOURS":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.REPEATUNTILHOURS;
					break;
				case "REPEATUNTILMIN":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.REPEATUNTILMIN;
					break;
				case "REPEATUNTILTIME":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.REPEATUNTILTIME;
					break;
				case "SCHEDTYPE":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					// Returned as the raw Int32. ScheduleType casts this to the enum; this case
					// does not.
					oValue = _timeScheduleBaseData.SCHEDTYPE;
					break;
				case "SKIPDAYS":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.SKIPDAYS;
					break;
				case "SKIPMONTHS":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.SKIPMONTHS;
					break;
				case "SKIPWEEKS":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.SKIPWEEKS;
					break;
				case "STARTDATE":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.STARTDATE;
					break;
				case "TASKREPEAT":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.TASKREPEAT;
					break;
				case "TIMESCHEDKEY":
					// Reading the key never starts a load, matching the TimeScheduleKey getter.
					oValue = _timeScheduleBaseData.TIMESCHEDKEY;
					break;
				case "WEEKFLAGS":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.WEEKFLAGS;
					break;
				case "WEEKOFMONTH":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.WEEKOFMONTH;
					break;
				case "YEARLYDATE":
					if (this.CanAutoLoad(name)) { this.LoadByKey(); }
					oValue = _timeScheduleBaseData.YEARLYDATE;
					break;
				default:
					// Property names such as "StartingDate" match no case here and fall through to
					// the base.
					oValue = base.GetDataValue(name);
					break;
			}
            return oValue;
		}
        #endregion Property Accessors

                
        #region Defaults
        /// <summary>
        /// Allocates default values for the component when fields are presented for data binding.
        /// When overriding this function call the base class's function as well
        /// </summary>
        public override void SetDefaultValues() 
        {
            // Resets field values only. No SetDirty, SetNull or SetNotNull call is made, so the
            // null and dirty flags keep whatever state they had. Thirty of the 31 fields are
            // assigned; COMMENTS_SEARCH is left as it is. Most get their type's NullDefault value,
            // while MAXDAYSADV and MINDAYSADV become 0 and SCHEDTYPE and WEEKOFMONTH become 1,
            // matching the schema defaults.
            _timeScheduleBaseData.ADDBY = NullDefault.StringDefault;
            _timeScheduleBaseData.ADDDTTM = NullDefault.DateTimeDefault;
            _timeScheduleBaseData.COMMENTS = NullDefault.StringDefault;
            _timeScheduleBaseData.DAYFLAGS = NullDefault.IntDefault;
            _timeScheduleBaseData.DAYOFMONTH = NullDefault.ShortDefault;
            _timeScheduleBaseData.DAYOFWEEK = NullDefault.IntDefault;
            _timeScheduleBaseData.EFFDATE = NullDefault.DateTimeDefault;
            _timeScheduleBaseData.EXPDATE = NullDefault.DateTimeDefault;
            // 0 rather than NullDefault.IntDefault, in line with the schema DefaultValue "0".
            _timeScheduleBaseData.MAXDAYSADV = 0;
            _timeScheduleBaseData.MIGSRCKEY = NullDefault.IntDefault;
            _timeScheduleBaseData.MINDAYSADV = 0;
            _timeScheduleBaseData.MODBY = NullDefault.StringDefault;
            _timeScheduleBaseData.MODDTTM = NullDefault.DateTimeDefault;
            _timeScheduleBaseData.MONTHOFYEAR = NullDefault.ShortDefault;
            _timeScheduleBaseData.NEXTSCHEDDATE = NullDefault.DateTimeDefault;
            _timeScheduleBaseData.REPEATHOURS = NullDefault.IntDefault;
            _timeScheduleBaseData.REPEATMINUTES = NullDefault.IntDefault;
            _timeScheduleBaseData.REPEATUNTILHOURS = NullDefault.IntDefault;
            _timeScheduleBaseData.REPEATUNTILMIN = NullDefault.IntDefault;
            _timeScheduleBaseData.REPEATUNTILTIME = NullDefault.DateTimeDefault;
            // 1 here and in the schema. Read through ScheduleType, it comes back as whichever
            // TimeScheduleType has the value 1.
            _timeScheduleBaseData.SCHEDTYPE = 1;
            _timeScheduleBaseData.SKIPDAYS = NullDefault.IntDefault;
            _timeScheduleBaseData.SKIPMONTHS = NullDefault.IntDefault;
            _timeScheduleBaseData.SKIPWEEKS = NullDefault.IntDefault;
            _timeScheduleBaseData.STARTDATE = NullDefault.DateTimeDefault;
            _timeScheduleBaseData.TASKREPEAT = NullDefault.StringDefault;
            // The key starts at NullDefault.IntDefault. CheckAllRequired tests the key's null
            // flag, not this value.
            _timeScheduleBaseData.TIMESCHEDKEY = NullDefault.IntDefault;
            _timeScheduleBaseData.WEEKFLAGS = NullDefault.IntDefault;
            // 1, the same as the WEEKOFMONTH schema default.
            _timeScheduleBaseData.WEEKOFMONTH = 1;
            _timeScheduleBaseData.YEARLYDATE = NullDefault.DateTimeDefault;
            // Runs after this class's fields are assigned, so the base class's defaults are
            // applied last.
            base.SetDefaultValues();	
        }
        #endregion
    }
}
