using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Runtime.Serialization;
using Microsoft.Data.Sqlite;
using Welririx.Core.Data;

namespace Welririx.Core.Business
{
    /// <summary>
    /// Carries the name and the new value of a changed property.
    /// </summary>
    public class ComponentPropertyChangedEventArgs : EventArgs
    {
        public ComponentPropertyChangedEventArgs(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public object Value { get; private set; }
    }

    /// <summary>
    /// The base of the business components: a record of the table m_sTableName, found by its key
    /// columns, loaded, stored, updated and deleted through the SQLite database that the
    /// connection string of UserInfo names.
    /// </summary>
    public abstract class Component : IComponent
    {
        #region fields

        private static ResourceManager m_Strings = new ResourceManager("Welririx.Core.Strings", typeof(Component).Assembly);

        protected string m_sTableName;
        private List<DBRef> m_KeyColumns = new List<DBRef>();
        // True while fields are filled from or written to the database, so that reading them
        // does not load the record again.
        private bool m_bInDataAccess;
        // The connection and the names of the transactions open on it, innermost last.
        private SqliteConnection m_Connection;
        private List<string> m_OpenTransactions = new List<string>();

        #endregion

        #region constructors

        protected Component()
        {
            ComponentStatus = ComponentProcessStatus.ToBeCreated;
        }

        protected Component(SerializationInfo info, StreamingContext context) : this()
        {
        }

        #endregion

        #region properties

        public event EventHandler<ComponentPropertyChangedEventArgs> PropertyChanged;

        public List<DBRef> KeyColumns { get { return m_KeyColumns; } }
        public UserInfo UserInfo { get; set; }
        public IComponent Parent { get; set; }
        public bool IsValid { get; protected set; }
        public bool IsLoaded { get; protected set; }
        public ComponentProcessStatus ComponentStatus { get; protected set; }

        public virtual bool IsEffective { get { return true; } }
        public abstract string SystemLicense { get; }
        public abstract IComponentData UnderlyingDataStore { get; }

        #endregion

        #region values

        /// <summary>Null, DBNull, "" and each NullDefault value are empty.</summary>
        public static bool IsEmptyValue(object value)
        {
            return value == null || value is DBNull || NullDefault.StringDefault.Equals(value)
                || (value is int && (int)value == NullDefault.IntDefault)
                || (value is short && (short)value == NullDefault.ShortDefault)
                || (value is DateTime && (DateTime)value == NullDefault.DateTimeDefault);
        }

        public bool IsNull(string column)
        {
            return UnderlyingDataStore.IsNull(column);
        }

        /// <summary>
        /// Marks each schema column null or not from its current value. The generated overrides
        /// set the default values first and call this last.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            SchemaTable oTable;
            if (!GetTheSchemaTable(out oTable).IsSuccess) return;
            foreach (SchemaColumn oColumn in oTable.Columns.Values)
            {
                if (IsEmptyValue(GetDataValue(oColumn.Name)))
                    UnderlyingDataStore.SetNull(oColumn.Name);
                else
                    UnderlyingDataStore.SetNotNull(oColumn.Name);
            }
        }

        public virtual object GetDataValue(string name)
        {
            return null;
        }

        public virtual Result SetDataValue(string name, object value)
        {
            return new Result(28010L, ResultSeverity.Error, name + " is not a column of " + m_sTableName + ".");
        }

        protected void SetProperty(string propertyName, object value)
        {
            GetType().GetProperty(propertyName).SetValue(this, value, null);
        }

        protected void InternalOnPropertyChanged(string name, object value)
        {
            EventHandler<ComponentPropertyChangedEventArgs> handler = PropertyChanged;
            if (handler != null) handler(this, new ComponentPropertyChangedEventArgs(name, value));
        }

        /// <summary>Tells the parent that its children changed, so it is no longer valid.</summary>
        protected void NotifyParent()
        {
            Component oParent = Parent as Component;
            if (oParent != null) oParent.IsValid = false;
        }

        protected string LoadLocalString(string key, params string[] args)
        {
            return string.Format(CultureInfo.CurrentCulture, m_Strings.GetString(key, CultureInfo.CurrentUICulture), args);
        }

        #endregion

        #region schema and checks

        protected abstract Result GetTheSchemaTable(out SchemaTable oTable);

        /// <summary>A Component has no parent table, so nothing is appended.</summary>
        protected virtual Result AppendParentClassColumnsToSchema(ref SchemaTable oTable)
        {
            return Result.Success;
        }

        protected virtual Result CheckAllRequired()
        {
            return Result.Success;
        }

        protected virtual Result CheckChildrenInDatabase()
        {
            return Result.Success;
        }

        /// <summary>
        /// True while the record is not loaded and not being loaded, its key is set, and the
        /// column is not a key column.
        /// </summary>
        protected bool CanAutoLoad(string column)
        {
            if (IsLoaded || m_bInDataAccess) return false;
            foreach (DBRef oKey in KeyColumns)
            {
                if (IsNull(oKey.ColumnName) || string.Equals(oKey.ColumnName, column, StringComparison.OrdinalIgnoreCase)) return false;
            }
            return true;
        }

        #endregion

        #region data access

        public virtual Result Add()
        {
            return AddInternal();
        }

        public virtual Result Update()
        {
            return UpdateInternal();
        }

        public virtual Result Delete()
        {
            return DeleteInternal();
        }

        /// <summary>
        /// Reads the record by its key columns. No row: an IsNoDataFound result, and the fields
        /// stay as they are.
        /// </summary>
        public virtual Result LoadByKey()
        {
            return WithConnection(oConnection =>
            {
                using (SqliteCommand oCommand = oConnection.CreateCommand())
                {
                    oCommand.CommandText = "SELECT * FROM " + m_sTableName + " WHERE " + KeyCondition(oCommand);
                    using (SqliteDataReader oReader = oCommand.ExecuteReader())
                    {
                        return oReader.Read() ? Fill(oReader) : Result.NoDataFound;
                    }
                }
            });
        }

        /// <summary>
        /// Fills every schema column from the reader's row through SetDataValue; the record is
        /// then loaded, valid and not dirty.
        /// </summary>
        internal Result Fill(SqliteDataReader oReader)
        {
            SchemaTable oTable;
            Result oResult = GetTheSchemaTable(out oTable);
            if (!oResult.IsSuccess) return oResult;
            m_bInDataAccess = true;
            try
            {
                foreach (SchemaColumn oColumn in oTable.Columns.Values)
                {
                    oResult.Add(SetDataValue(oColumn.Name, ReadValue(oReader, oReader.GetOrdinal(oColumn.Name), oColumn.DataType)));
                }
            }
            finally
            {
                m_bInDataAccess = false;
            }
            if (oResult.IsSuccess) MarkStored();
            return oResult;
        }

        private static object ReadValue(SqliteDataReader oReader, int iOrdinal, string sDataType)
        {
            bool bNull = oReader.IsDBNull(iOrdinal);
            switch (sDataType)
            {
                case "I":
                    return bNull ? NullDefault.IntDefault : oReader.GetInt32(iOrdinal);
                case "S":
                    return bNull ? NullDefault.ShortDefault : oReader.GetInt16(iOrdinal);
                case "T":
                    return bNull ? NullDefault.DateTimeDefault : oReader.GetDateTime(iOrdinal);
                default:
                    return bNull ? NullDefault.StringDefault : oReader.GetString(iOrdinal);
            }
        }

        private void MarkStored()
        {
            IsLoaded = true;
            IsValid = true;
            ComponentStatus = ComponentProcessStatus.Existing;
            UnderlyingDataStore.ClearDirty();
        }

        /// <summary>CheckAllRequired, then the schema table that a save writes.</summary>
        private Result CheckForSave(out SchemaTable oTable)
        {
            oTable = null;
            Result oResult = CheckAllRequired();
            return oResult.IsSuccess ? GetTheSchemaTable(out oTable) : oResult;
        }

        /// <summary>
        /// Inserts the record, NULL where a column is null. A key that is still null first gets
        /// the next number of its RefTable sequence.
        /// </summary>
        protected Result AddInternal()
        {
            SchemaTable oTable;
            Result oResult = CheckForSave(out oTable);
            if (!oResult.IsSuccess) return oResult;
            return WithConnection(oConnection =>
            {
                foreach (DBRef oKey in KeyColumns)
                {
                    string sRefTable = oTable.Columns[oKey.ColumnName].RefTable;
                    if (!IsNull(oKey.ColumnName) || string.IsNullOrEmpty(sRefTable)) continue;
                    using (SqliteCommand oSequence = oConnection.CreateCommand())
                    {
                        oSequence.CommandText = "INSERT INTO " + sRefTable + " DEFAULT VALUES; SELECT last_insert_rowid();";
                        oResult.Add(SetDataValue(oKey.ColumnName, Convert.ToInt32(oSequence.ExecuteScalar())));
                    }
                }
                if (!oResult.IsSuccess) return oResult;
                List<string> aNames = new List<string>();
                using (SqliteCommand oCommand = oConnection.CreateCommand())
                {
                    foreach (SchemaColumn oColumn in oTable.Columns.Values)
                    {
                        aNames.Add(oColumn.Name);
                        AddParameter(oCommand, oColumn.Name);
                    }
                    oCommand.CommandText = "INSERT INTO " + m_sTableName + " (" + string.Join(", ", aNames) + ") VALUES (@" + string.Join(", @", aNames) + ")";
                    oCommand.ExecuteNonQuery();
                }
                MarkStored();
                return oResult;
            });
        }

        /// <summary>Updates the dirty columns of the record by its key.</summary>
        protected Result UpdateInternal()
        {
            SchemaTable oTable;
            Result oResult = CheckForSave(out oTable);
            if (!oResult.IsSuccess) return oResult;
            return WithConnection(oConnection =>
            {
                List<string> aAssignments = new List<string>();
                using (SqliteCommand oCommand = oConnection.CreateCommand())
                {
                    foreach (SchemaColumn oColumn in oTable.Columns.Values)
                    {
                        if (!UnderlyingDataStore.IsDirty(oColumn.Name) || KeyColumns.Exists(k => string.Equals(k.ColumnName, oColumn.Name, StringComparison.OrdinalIgnoreCase))) continue;
                        aAssignments.Add(oColumn.Name + " = @" + oColumn.Name);
                        AddParameter(oCommand, oColumn.Name);
                    }
                    if (aAssignments.Count > 0)
                    {
                        oCommand.CommandText = "UPDATE " + m_sTableName + " SET " + string.Join(", ", aAssignments) + " WHERE " + KeyCondition(oCommand);
                        oCommand.ExecuteNonQuery();
                    }
                }
                UnderlyingDataStore.ClearDirty();
                return oResult;
            });
        }

        /// <summary>Deletes the record by its key, once no child records stand in the way.</summary>
        protected Result DeleteInternal()
        {
            Result oResult = CheckChildrenInDatabase();
            if (!oResult.IsSuccess) return oResult;
            return WithConnection(oConnection =>
            {
                using (SqliteCommand oCommand = oConnection.CreateCommand())
                {
                    oCommand.CommandText = "DELETE FROM " + m_sTableName + " WHERE " + KeyCondition(oCommand);
                    oCommand.ExecuteNonQuery();
                }
                return oResult;
            });
        }

        /// <summary>Adds the column's value as the parameter @column, DBNull where it is null.</summary>
        private void AddParameter(SqliteCommand oCommand, string sColumn)
        {
            m_bInDataAccess = true;
            try
            {
                oCommand.Parameters.AddWithValue("@" + sColumn, IsNull(sColumn) ? DBNull.Value : GetDataValue(sColumn));
            }
            finally
            {
                m_bInDataAccess = false;
            }
        }

        /// <summary>The condition on the key columns, with their values added as parameters.</summary>
        private string KeyCondition(SqliteCommand oCommand)
        {
            List<string> aConditions = new List<string>();
            foreach (DBRef oKey in KeyColumns)
            {
                aConditions.Add(oKey.ColumnName + " = @key_" + oKey.ColumnName);
                oCommand.Parameters.AddWithValue("@key_" + oKey.ColumnName, GetDataValue(oKey.ColumnName));
            }
            return string.Join(" AND ", aConditions);
        }

        /// <summary>
        /// Runs the work on the connection of the open transaction, or else on a new connection
        /// that is closed after it.
        /// </summary>
        protected Result WithConnection(Func<SqliteConnection, Result> work)
        {
            if (m_Connection != null) return work(m_Connection);
            using (SqliteConnection oConnection = new SqliteConnection(UserInfo.ConnectionString))
            {
                oConnection.Open();
                return work(oConnection);
            }
        }

        #endregion

        #region transactions

        /// <summary>Opens a named transaction (an SQLite savepoint) on the component's connection.</summary>
        protected Result BeginTransaction(string name)
        {
            if (m_Connection == null)
            {
                m_Connection = new SqliteConnection(UserInfo.ConnectionString);
                m_Connection.Open();
            }
            ExecuteOnConnection("SAVEPOINT \"" + name + "\"");
            m_OpenTransactions.Add(name);
            return Result.Success;
        }

        protected Result CommitTransaction(string name)
        {
            return EndTransaction(name, "RELEASE \"" + name + "\"");
        }

        protected Result RollBackTransaction(string name)
        {
            return EndTransaction(name, "ROLLBACK TO \"" + name + "\"; RELEASE \"" + name + "\"");
        }

        /// <summary>
        /// Ends the named transaction and those opened inside it; the connection is closed when
        /// none is left open. A name that is not open fails.
        /// </summary>
        private Result EndTransaction(string name, string sSql)
        {
            int iIndex = m_OpenTransactions.LastIndexOf(name);
            if (iIndex < 0)
            {
                return new Result(28020L, ResultSeverity.Error, "No transaction named " + name + " is open.");
            }
            ExecuteOnConnection(sSql);
            m_OpenTransactions.RemoveRange(iIndex, m_OpenTransactions.Count - iIndex);
            if (m_OpenTransactions.Count == 0)
            {
                m_Connection.Dispose();
                m_Connection = null;
            }
            return Result.Success;
        }

        private void ExecuteOnConnection(string sSql)
        {
            using (SqliteCommand oCommand = m_Connection.CreateCommand())
            {
                oCommand.CommandText = sSql;
                oCommand.ExecuteNonQuery();
            }
        }

        #endregion
    }
}
