using System;

namespace Welririx.Core
{
    /// <summary>
    /// The caller's settings that components work with: the connection string of the SQLite
    /// database file that stands in for the product's database server.
    /// </summary>
    [Serializable]
    public class UserInfo
    {
        public string ConnectionString { get; set; }
    }
}
