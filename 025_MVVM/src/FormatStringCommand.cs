/*
 * Holds a composite format string and its arguments, renders them with string.Format in ToString,
 * and gives value equality over the string and each argument in order.
 */
using System.Linq;

namespace MVVM
{
    public class FormatStringCommand
    {
        public string FormatString { get; private set; }
        public object[] Arguments { get; private set; }

        public FormatStringCommand(string formatString, params object[] args)
        {
            // A null format becomes empty so ToString, Equals and GetHashCode can use FormatString
            // without null checks.
            if (formatString == null) formatString = string.Empty;
            FormatString = formatString;
            Arguments = args;
        }

        public override string ToString()
        {
            // With no arguments the text is returned as is, so braces in it are not parsed as
            // placeholders.
            if (FormatString.Length > 0 &&
                (Arguments == null || Arguments.Length == 0))
                return FormatString;
            return string.Format(FormatString, Arguments);
        }

        protected bool Equals(FormatStringCommand other)
        {
            var e = other.FormatString == FormatString &&
                    other.Arguments.Length == Arguments.Length;
            if (!e) return false;

            for (var i = 0; i < Arguments.Length; i++)
            {
                e &= object.Equals(other.Arguments[i], Arguments[i]);
            }
            return e;
        }

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            return obj.GetType() == this.GetType() &&
                Equals((FormatStringCommand)obj);
        }


        public override int GetHashCode()
        {

            var formatStringHashCode = FormatString.GetHashCode();

            // Argument hashes are ORed together, with null arguments adding 0; instances that
            // Equals matches share the same values and so hash alike.
            var seedHash = Arguments.Aggregate(0, (s, o) => s | (o?.GetHashCode() ?? 0));

            return  formatStringHashCode | seedHash;
        }
    }
}
