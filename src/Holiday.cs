/*
 * Maps one row of the HOLIDAY table, with a date column and an integer key, onto a business
 * component built on Component. The two values live in a HolidayData object; the typed properties
 * and SetDataValue/GetDataValue read and write them, keep its dirty and null flags, and raise
 * change notifications. The base class uses the static schema table and the UnderlyingDataStore to
 * load, insert, update and delete the row by its key. Reading the date loads the row first once a
 * key is set and the record is not yet loaded. When the key is still null, an insert draws a new
 * key from the key column's RefTable.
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
    /// A stored holiday: a record of the table HOLIDAY, in the layout of the generated
    /// components.
    /// </summary>
    [Serializable]
    public class Holiday : Welririx.Core.Business.Component, IHoliday
    {
        #region Data Access
        /// <summary>
        /// Built once by GetSchemaTable and then shared by every Holiday, and by HolidayCollection,
        /// which asks for the same table.
        /// </summary>
        protected static Welririx.Core.Data.SchemaTable m_SchemaTable;
        private static object m_SchemaTableSync = new object();

        /// <summary>
        /// Per-instance values; the base class reaches them through UnderlyingDataStore for null
        /// and dirty flags and for ClearDirty after a load or save.
        /// </summary>
        private HolidayData _holidayData = new HolidayData();

        public class HolidayData : ComponentData<HolidayData>
        {
            public System.DateTime HOLIDAYDATE;
            public System.Int32 HOLIDAYKEY;

            public HolidayData() : base(2) {}
            /// <summary>
            /// Names are upper-cased before the match, so "holidayKey" gives 1; a name that is not
            /// a column gives -1.
            /// </summary>
            public override int GetColumnIndex(string name)
            {
                int iIndex = -1;
                switch (name.ToUpper())
                {
                    case "HOLIDAYDATE":
                        iIndex = 0;
                        break;
                    case "HOLIDAYKEY":
                        iIndex = 1;
                        break;
                }
                return iIndex;
            }

            protected override void Copy(HolidayData from, HolidayData to)
            {
                to.HOLIDAYDATE = from.HOLIDAYDATE;
                to.HOLIDAYKEY = from.HOLIDAYKEY;
            }
        }

        /// <summary>
        /// The table name and key column must be set before SetDefaultValues runs, because the base
        /// part of that call reads the schema and CanAutoLoad reads KeyColumns. A new Holiday
        /// starts with both columns null.
        /// </summary>
        public Holiday()
        {
            m_sTableName = "HOLIDAY";
            KeyColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "HOLIDAYKEY"));
            SetDefaultValues();
        }

        /// <summary>
        /// Nothing is read from info here; the instance gets the same setup and null defaults as a
        /// new one.
        /// </summary>
        public Holiday(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            m_sTableName = "HOLIDAY";
            KeyColumns.Add(new Welririx.Core.Data.DBRef(m_sTableName, "HOLIDAYKEY"));
            SetDefaultValues();
        }

        //========================================================
        // Public Properties for the Holiday business object
        //========================================================
        public virtual System.DateTime HolidayDate
        {
            get
            {
                // CanAutoLoad is false for a key column, while loaded, during a fill or write, or
                // while the key is null. The result of LoadByKey is not checked; when no row
                // exists, the field keeps its current value.
                if (this.CanAutoLoad("HOLIDAYDATE"))
                {
                    this.LoadByKey();
                }
                return _holidayData.HOLIDAYDATE;
            }
            set
            {
                // Loading before the assignment keeps a later auto-load from overwriting the new
                // value with the stored one.
                if (this.CanAutoLoad("HOLIDAYDATE")) { this.LoadByKey(); }
                Boolean bChangeNotified = false;
                // The column is marked dirty only on a real change, so UpdateInternal writes only
                // columns that changed.
                if (_holidayData.HOLIDAYDATE != value)
                {
                    _holidayData.SetDirty("HOLIDAYDATE");
                    bChangeNotified = true;
                }
                // An empty date means NullDefault.DateTimeDefault; the column is then flagged
                // null, and an insert or update sends DBNull for it.
                if (Component.IsEmptyValue(value))
                {
                    _holidayData.SetNull("HOLIDAYDATE");
                    _holidayData.HOLIDAYDATE = NullDefault.DateTimeDefault;
                }
                else
                {
                    _holidayData.SetNotNull("HOLIDAYDATE");
                    _holidayData.HOLIDAYDATE = value;
                }
                if (bChangeNotified)
                {
                    this.InternalOnPropertyChanged("HOLIDAYDATE", _holidayData.HOLIDAYDATE);
                }
            }
        }

        public virtual System.Int32 HolidayKey
        {
            // The key getter never auto-loads, because the key is what a load searches by.
            get
            {
                return _holidayData.HOLIDAYKEY;
            }
            set
            {
                Boolean bChangeNotified = false;
                if (_holidayData.HOLIDAYKEY != value)
                {
                    _holidayData.SetDirty("HOLIDAYKEY");
                    // A new key clears IsLoaded, so the next read of HolidayDate loads the row for
                    // that key.
                    this.IsValid = false; this.IsLoaded = false;
                    bChangeNotified = true;
                }
                if (Component.IsEmptyValue(value))
                {
                    _holidayData.SetNull("HOLIDAYKEY");
                    _holidayData.HOLIDAYKEY = NullDefault.IntDefault;
                }
                else
                {
                    _holidayData.SetNotNull("HOLIDAYKEY");
                    _holidayData.HOLIDAYKEY = value;
                }
                if (bChangeNotified)
                {
                    // The parent is marked invalid before listeners hear of the change.
                    this.NotifyParent();
                    this.InternalOnPropertyChanged("HOLIDAYKEY", _holidayData.HOLIDAYKEY);
                }
            }
        }

        public override string SystemLicense
        {
            get { return ""; }
        }

        [Welririx.Core.Attributes.ClientVisibility(Welririx.Core.Attributes.ClientVisibility.VisibilityLevel.AdministrativeOnly)]
        public override IComponentData UnderlyingDataStore
        {
            get { return _holidayData; }
        }
        #endregion Data Access

        #region Schema
        /// <summary>
        /// Takes the shared table and then lets AppendParentClassColumnsToSchema add parent
        /// columns; the Component version adds none.
        /// </summary>
        override protected Welririx.Core.Result GetTheSchemaTable(out Welririx.Core.Data.SchemaTable oTable)
        {
            Welririx.Core.Result oResult = Welririx.Core.Result.Success;
            oTable = null;
            oResult = Holiday.GetSchemaTable(out oTable);
            if (oResult.IsSuccess)
            {
                oResult = this.AppendParentClassColumnsToSchema(ref oTable);
            }
            return oResult;
        }
        public static Welririx.Core.Result GetSchemaTable(out Welririx.Core.Data.SchemaTable oTable)
        {
            Welririx.Core.Result oResult = Welririx.Core.Result.Success;
            // Double-checked locking: the outer test skips the lock once the table exists, and the
            // inner test keeps two threads from both building it. Callers that find it built get
            // it at the assignment below.
            if (m_SchemaTable == null)
            {
                lock(m_SchemaTableSync)
                {
                    if (m_SchemaTable == null)
                    {
                        oTable = new Welririx.Core.Data.SchemaTable();
                        oTable.Name = "HOLIDAY";
                        oTable.Owner = "Resources";
                        oTable.CommonID = "Holiday";
                        oTable.ProductFamily = "Resources";
                        oTable.HasNullRec = true;
                        oTable.Moniker = "Welririx.Resources.Holiday";
                        oTable.TableType = Welririx.Core.Data.TableType.Primary;

                        Welririx.Core.Data.SchemaColumn oHOLIDAYDATECol = new Welririx.Core.Data.SchemaColumn();
                        oHOLIDAYDATECol.Name = "HOLIDAYDATE";
                        oHOLIDAYDATECol.CommonID = "HolidayDate";
                        // "T" makes Component.ReadValue read the column with GetDateTime, and read
                        // a NULL as NullDefault.DateTimeDefault.
                        oHOLIDAYDATECol.DataType = "T";
                        oHOLIDAYDATECol.ParentObject = oTable;
                        oHOLIDAYDATECol.Length = 0;
                        oHOLIDAYDATECol.UseSearchOrder = 0;
                        oHOLIDAYDATECol.ShowSearchOrder = 0;
                        oHOLIDAYDATECol.DefaultValue = "";
                        oHOLIDAYDATECol.HasCheckConstraint = false; oTable.Columns.Add("HOLIDAYDATE", oHOLIDAYDATECol);

                        Welririx.Core.Data.SchemaColumn oHOLIDAYKEYCol = new Welririx.Core.Data.SchemaColumn();
                        oHOLIDAYKEYCol.Name = "HOLIDAYKEY";
                        oHOLIDAYKEYCol.CommonID = "HolidayKey";
                        // "I" makes ReadValue read the column with GetInt32, and read a NULL as
                        // NullDefault.IntDefault.
                        oHOLIDAYKEYCol.DataType = "I";
                        oHOLIDAYKEYCol.ParentObject = oTable;
                        oHOLIDAYKEYCol.Length = 0;
                        oHOLIDAYKEYCol.UseSearchOrder = 0;
                        oHOLIDAYKEYCol.ShowSearchOrder = 0;
                        oHOLIDAYKEYCol.DefaultValue = "";
                        oHOLIDAYKEYCol.HasCheckConstraint = false;
                        oHOLIDAYKEYCol.Key = "PRIMARY";
                        // When HOLIDAYKEY is null at Add, AddInternal inserts a default row into
                        // this table and takes last_insert_rowid as the new key.
                        oHOLIDAYKEYCol.RefTable = "ZEQ_HOLIDAY";
                        // Columns is keyed by column name; AddInternal looks up the key column's
                        // RefTable under "HOLIDAYKEY" and inserts every entry of Columns.
                        oTable.PrimaryKeyColl.Add("HOLIDAYKEY");oTable.Columns.Add("HOLIDAYKEY", oHOLIDAYKEYCol);
                        m_SchemaTable = oTable;
                    }
                }
            }
            oTable = m_SchemaTable;
            return oResult;
        }
        #endregion Schema

        #region Property Accessors
        /// <summary>
        /// Fill calls this for each schema column when a row is read. The boxed type must match
        /// exactly: a long 5 for HOLIDAYKEY fails the Int32 test and returns an error Result,
        /// leaving the field unchanged.
        /// </summary>
        public override Welririx.Core.Result SetDataValue(string name, object value)
        {
            Welririx.Core.Result oResult = Welririx.Core.Result.Success;
            switch (name.ToUpper())
            {
                case "HOLIDAYDATE":
                    // During Fill the in-data-access flag is set, so this does not start a second
                    // load.
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    if (value is System.DateTime)
                    {
                        if ((System.DateTime)value != _holidayData.HOLIDAYDATE)
                        {
                            _holidayData.SetDirty("HOLIDAYDATE");
                            _holidayData.HOLIDAYDATE = (System.DateTime)value;
                            this.InternalOnPropertyChanged("HOLIDAYDATE", _holidayData.HOLIDAYDATE);
                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _holidayData.SetNull("HOLIDAYDATE");
                        }
                        else
                        {
                            _holidayData.SetNotNull("HOLIDAYDATE");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_DateTime", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.DateTime", System.Convert.ToString(value) }));
                    }
                    break;
                case "HOLIDAYKEY":
                    if (value is System.Int32)
                    {
                        if ((System.Int32)value != _holidayData.HOLIDAYKEY)
                        {
                            _holidayData.SetDirty("HOLIDAYKEY");
                            // In AddInternal a new sequence key lands here and clears IsLoaded;
                            // MarkStored then sets it again after the insert.
                            this.IsValid = false; this.IsLoaded = false;
                            _holidayData.HOLIDAYKEY = (System.Int32)value;
                            this.NotifyParent(); this.InternalOnPropertyChanged("HOLIDAYKEY", _holidayData.HOLIDAYKEY);
                        }
                        if (Component.IsEmptyValue(value))
                        {
                            _holidayData.SetNull("HOLIDAYKEY");
                        }
                        else
                        {
                            _holidayData.SetNotNull("HOLIDAYKEY");
                        }
                    }
                    else
                    {
                        oResult = new Welririx.Core.Result(28011L, Welririx.Core.ResultSeverity.Error, "Welririx.CoreUIElements.ReadOnlyUIElements.ComponentUIElement_Int32", base.LoadLocalString("Component_ErrorInvalidValue", new string[] { name, "System.Int32", System.Convert.ToString(value) }));
                    }
                    break;
                default:
                    // An unknown name falls to the base version, which returns an error naming the
                    // column and table.
                    oResult = base.SetDataValue(name, value);
                    break;
            }
            return oResult;
        }

        /// <summary>
        /// AddParameter and KeyCondition read column values through here when building SQL
        /// parameters; AddParameter sets the in-data-access flag, so the date is not auto-loaded
        /// while a row is written.
        /// </summary>
        public override object GetDataValue(string name)
        {
            object oValue = null;
            switch (name.ToUpper())
            {
                case "HOLIDAYDATE":
                    if (this.CanAutoLoad(name)) { this.LoadByKey(); }
                    oValue = _holidayData.HOLIDAYDATE;
                    break;
                case "HOLIDAYKEY":
                    oValue = _holidayData.HOLIDAYKEY;
                    break;
                default:
                    oValue = base.GetDataValue(name);
                    break;
            }
            return oValue;
        }
        #endregion Property Accessors

        #region Defaults
        /// <summary>
        /// The fields must hold the null defaults before the base call, because the base marks each
        /// column null or not from GetDataValue; here both end up null.
        /// </summary>
        public override void SetDefaultValues()
        {
            _holidayData.HOLIDAYDATE = NullDefault.DateTimeDefault;
            _holidayData.HOLIDAYKEY = NullDefault.IntDefault;
            base.SetDefaultValues();
        }
        #endregion
    }
}
