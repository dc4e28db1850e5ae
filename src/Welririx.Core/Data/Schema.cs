using System;
using System.Collections.Generic;

namespace Welririx.Core.Data
{
    public enum TableType
    {
        Primary
    }

    /// <summary>
    /// Whether a component's record is still to be stored.
    /// </summary>
    public enum ComponentProcessStatus
    {
        ToBeCreated,
        Existing
    }

    /// <summary>
    /// A column of a table, named by the two.
    /// </summary>
    [Serializable]
    public class DBRef
    {
        public DBRef(string tableName, string columnName)
        {
            TableName = tableName;
            ColumnName = columnName;
        }

        public string TableName { get; private set; }
        public string ColumnName { get; private set; }
    }

    /// <summary>
    /// The foreign key relations of a table.
    /// </summary>
    public class RelationPool
    {
    }

    /// <summary>
    /// The description of a table: its columns, in order, and its primary key.
    /// </summary>
    public class SchemaTable
    {
        private OrderedDictionary<string, SchemaColumn> m_Columns = new OrderedDictionary<string, SchemaColumn>(StringComparer.OrdinalIgnoreCase);
        private List<string> m_PrimaryKeyColl = new List<string>();

        public string Name { get; set; }
        public string Owner { get; set; }
        public string CommonID { get; set; }
        public string ProductFamily { get; set; }
        public bool HasNullRec { get; set; }
        public string Moniker { get; set; }
        public TableType TableType { get; set; }
        public OrderedDictionary<string, SchemaColumn> Columns { get { return m_Columns; } }
        public List<string> PrimaryKeyColl { get { return m_PrimaryKeyColl; } }
    }

    /// <summary>
    /// The description of a column. DataType is I (Int32), S (Int16), T (DateTime), V or L (String).
    /// </summary>
    public class SchemaColumn
    {
        public string Name { get; set; }
        public string CommonID { get; set; }
        public string DataType { get; set; }
        public SchemaTable ParentObject { get; set; }
        public int Length { get; set; }
        public int UseSearchOrder { get; set; }
        public int ShowSearchOrder { get; set; }
        public string DefaultValue { get; set; }
        public bool HasCheckConstraint { get; set; }
        public string Key { get; set; }
        public string RefTable { get; set; }
    }
}
