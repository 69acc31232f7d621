/*
 * Treats its format string as a WPF resource key, and at display time formats the resource text it
 * finds with the stored arguments, falling back to the key itself.
 */
using MVVM;
using System.Windows;

namespace AutoCorrect.UI.MVVM
{
    public class ResourceFormatStringCommand : FormatStringCommand
    {
        public ResourceFormatStringCommand(string resourceFormatString, params object[] args)
            : base(resourceFormatString, args)
        {
        }

        public bool DoesResourceExist()
        {
            // TryFindResource returns null for a key that is not found.
            return Application.Current.TryFindResource(FormatString) != null;
        }

        public override string ToString()
        {
            // Without a running Application, for example outside WPF, the key is used unresolved.
            var resourceValue = Application.Current == null
                        ? FormatString
                        : Application.Current.TryFindResource(FormatString) as string;

            // A missing or non-string resource gives the bare key, unformatted. A resource "{0}
            // items" with argument 3 gives "3 items".
            return resourceValue == null
                ? FormatString
                : string.Format(resourceValue, Arguments);
        }
            
    }
}
