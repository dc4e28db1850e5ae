using System;

namespace Welririx.Core.Data
{
    /// <summary>
    /// The dirty and null flags of a component's fields, found by column name.
    /// </summary>
    public interface IComponentData
    {
        void SetDirty(string name);
        void SetNull(string name);
        void SetNotNull(string name);
        bool IsNull(string name);
        bool IsDirty(string name);
        void ClearDirty();
    }

    /// <summary>
    /// The field store of a component: the generated subclass holds the fields and maps each
    /// column name to its index; this class keeps a dirty and a null flag per column.
    /// </summary>
    [Serializable]
    public abstract class ComponentData<T> : IComponentData where T : ComponentData<T>
    {
        private bool[] m_abDirty;
        private bool[] m_abNull;

        /// <summary>Every column starts null, until a value is set.</summary>
        protected ComponentData(int columnCount)
        {
            m_abDirty = new bool[columnCount];
            m_abNull = new bool[columnCount];
            Array.Fill(m_abNull, true);
        }

        public abstract int GetColumnIndex(string name);

        protected abstract void Copy(T from, T to);

        public void SetDirty(string name) { m_abDirty[GetColumnIndex(name)] = true; }

        public void SetNull(string name) { m_abNull[GetColumnIndex(name)] = true; }

        public void SetNotNull(string name) { m_abNull[GetColumnIndex(name)] = false; }

        public bool IsNull(string name) { return m_abNull[GetColumnIndex(name)]; }

        public bool IsDirty(string name) { return m_abDirty[GetColumnIndex(name)]; }

        /// <summary>Clears every dirty flag, after a load or a save.</summary>
        public void ClearDirty() { Array.Clear(m_abDirty, 0, m_abDirty.Length); }
    }
}
