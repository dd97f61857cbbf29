using System;

namespace Galtarix.PRINOLOR.ImportConnector.Destination.DestinationLookup
{
    /// <summary>
    /// A factory, which decides which comparer class to instantiate on basis of a setting string
    /// </summary>
    internal class ComparerFactory
    {
        private const string WILDCARD = "*";

        /// <summary>
        /// Only a leading or trailing "*" is treated as a wildcard; inner asterisks stay literal.
        /// Examples: "*abc*" becomes LeftRightWildcardComparer("abc"), "*abc" becomes
        /// LeftWildcardComparer("abc"), and "abc*" becomes RightWildCardComparer("abc"). A null
        /// setting throws.
        /// </summary>
        public IParamComparer CreateComparer(string setting)
        {
            if (setting.StartsWith(WILDCARD) && setting.EndsWith(WILDCARD))
            {
                // both wildcards
                // need to cut both
                if (setting.Length > 1)
                {
                    setting = setting.Substring(1, setting.Length - 2);
                }
                else
                {
                    setting = "";
                }
                return new LeftRightWildcardComparer(setting);
            }
            else if (setting.StartsWith(WILDCARD))
            {
                // starting wildcard --> right string end comparison
                // need to cut it
                setting = setting.Substring(1);
                return new LeftWildcardComparer(setting);
            }
            else if (setting.EndsWith(WILDCARD))
            {
                // ending wildcard --> left string begin comparison
                // need to cut it
                setting = setting.Substring(0, setting.Length - 1);
                return new RightWildCardComparer(setting);
            }
            else
            {
                // string comparison
                return new EqualsComparer(setting);
            }
        }
    }
}
