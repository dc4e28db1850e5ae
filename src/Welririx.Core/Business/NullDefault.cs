using System;

namespace Welririx.Core.Business
{
    /// <summary>
    /// The values that a field holds while it is null.
    /// </summary>
    public static class NullDefault
    {
        public const string StringDefault = "";
        public const int IntDefault = 0;
        public const short ShortDefault = 0;
        public static readonly DateTime DateTimeDefault = DateTime.MinValue;
    }
}
