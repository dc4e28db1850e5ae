using System;
using Welririx.Core.Business;

namespace Welririx.Core
{
    public static class ServerApplication
    {
        /// <summary>
        /// Creates the component whose class has the moniker as its full name, with its parent
        /// and the caller's UserInfo.
        /// </summary>
        public static IComponent NewComponent(string moniker, IComponent parent, UserInfo userInfo)
        {
            Type oType = null;
            foreach (System.Reflection.Assembly oAssembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                oType = oAssembly.GetType(moniker);
                if (oType != null) break;
            }
            Component oComponent = (Component)Activator.CreateInstance(oType);
            oComponent.Parent = parent;
            oComponent.UserInfo = userInfo;
            return oComponent;
        }
    }
}
