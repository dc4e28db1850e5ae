using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Microsoft.Data.Sqlite;
using Welririx.Core.Business;
using Welririx.Core.Data;

namespace Welririx.Core.Collections
{
    /// <summary>
    /// A component that loads the records of its table as children, each created through
    /// ServerApplication.NewComponent(ChildMoniker, this, UserInfo).
    /// </summary>
    public abstract class ComponentCollection : Component, IEnumerable
    {
        private List<Component> m_Children = new List<Component>();

        #region constructors

        protected ComponentCollection()
        {
        }

        protected ComponentCollection(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        #endregion

        protected abstract string ChildMoniker { get; }

        public IEnumerator GetEnumerator()
        {
            return m_Children.GetEnumerator();
        }

        /// <summary>
        /// Loads the records whose key columns equal the key values set on the collection, or
        /// every record when none is set.
        /// </summary>
        public virtual Result Load()
        {
            List<string> aConditions = new List<string>();
            List<object> aValues = new List<object>();
            foreach (DBRef oKey in KeyColumns)
            {
                if (IsNull(oKey.ColumnName)) continue;
                aConditions.Add(oKey.ColumnName + " = @p" + aValues.Count);
                aValues.Add(GetDataValue(oKey.ColumnName));
            }
            return LoadByCondition(aConditions.Count == 0 ? "1 = 1" : string.Join(" AND ", aConditions), aValues.ToArray());
        }

        /// <summary>
        /// Loads the records that meet the condition, whose values are the parameters @p0, @p1
        /// and so on. No record: an IsNoDataFound result.
        /// </summary>
        protected Result LoadByCondition(string condition, params object[] values)
        {
            m_Children.Clear();
            return WithConnection(oConnection =>
            {
                Result oResult = Result.Success;
                using (SqliteCommand oCommand = oConnection.CreateCommand())
                {
                    oCommand.CommandText = "SELECT * FROM " + m_sTableName + " WHERE " + condition;
                    for (int i = 0; i < values.Length; i++)
                    {
                        oCommand.Parameters.AddWithValue("@p" + i, values[i]);
                    }
                    using (SqliteDataReader oReader = oCommand.ExecuteReader())
                    {
                        while (oReader.Read())
                        {
                            Component oChild = (Component)ServerApplication.NewComponent(ChildMoniker, this, UserInfo);
                            oResult.Add(oChild.Fill(oReader));
                            m_Children.Add(oChild);
                        }
                    }
                }
                if (m_Children.Count == 0) return Result.NoDataFound;
                IsLoaded = true;
                IsValid = true;
                return oResult;
            });
        }
    }
}
