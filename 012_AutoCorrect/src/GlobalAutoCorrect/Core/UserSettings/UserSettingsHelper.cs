/*
 * Compares two strings with case ignored, using the current culture's comparison rules.
 */
using System.Globalization;

namespace GlobalAutoCorrect.Core.UserSettings 
{
    class UserSettingsHelper : IUserSettingsHelper
    {
        public bool EqualCaseInsensitive(string item, string itemToBeComparedTo)
        {
            if (string.Compare(item, itemToBeComparedTo, true, CultureInfo.CurrentCulture) == 0)
            {
                return true;
            }
            return false;
        }
    }
}
