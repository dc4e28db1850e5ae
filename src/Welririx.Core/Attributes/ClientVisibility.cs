using System;

namespace Welririx.Core.Attributes
{
    /// <summary>
    /// Says to which clients a member is shown.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method)]
    public class ClientVisibility : Attribute
    {
        public enum VisibilityLevel
        {
            AdministrativeOnly,
            Custom
        }

        public ClientVisibility(VisibilityLevel level)
        {
            Level = level;
        }

        public VisibilityLevel Level { get; private set; }
    }
}
