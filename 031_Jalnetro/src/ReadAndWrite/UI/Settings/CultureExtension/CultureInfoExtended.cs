/*
 * A CultureInfo whose NativeName comes back with its first character in upper case.
 */
using System.Globalization;

namespace Jalnetro.ReadAndWrite.UI.Settings.CultureExtension
{
    public class CultureInfoExtended : CultureInfo
    {
        public CultureInfoExtended(string name) : base(name)
        {
        }
        public override string NativeName
        {
            get
            {
                string nativeName = base.NativeName;
                // A null or empty name is returned unchanged, because there is no first character
                // to change.
                if (string.IsNullOrEmpty(nativeName))
                {
                    return base.NativeName;
                }
                char[] charArray = nativeName.ToCharArray();
                charArray[0] = char.ToUpper(charArray[0]);
                return new string(charArray);
            }
        }
    }
}
