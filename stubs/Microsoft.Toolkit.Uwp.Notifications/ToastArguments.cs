// Stand-in for Microsoft.Toolkit.Uwp.Notifications.ToastArguments (the toolkit does not restore for
// net48 here): the key/value pairs a toast button carries, written as "key=value;key=value" with
// '%', ';' and '=' escaped, and read back by Parse.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Toolkit.Uwp.Notifications
{
    public sealed class ToastArguments
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

        public string this[string key] => _values[key];

        public bool Contains(string key) => _values.ContainsKey(key);

        internal void Add(string key, string value) => _values[key] = value;

        public static ToastArguments Parse(string toParse)
        {
            var args = new ToastArguments();
            foreach (string pair in (toParse ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int eq = pair.IndexOf('=');
                string key = eq < 0 ? pair : pair.Substring(0, eq);
                string value = eq < 0 ? null : Uri.UnescapeDataString(pair.Substring(eq + 1));
                args.Add(Uri.UnescapeDataString(key), value);
            }
            return args;
        }

        public override string ToString() =>
            string.Join(";", _values.Select(p => p.Value == null ? Escape(p.Key) : Escape(p.Key) + "=" + Escape(p.Value)));

        private static string Escape(string s) => s.Replace("%", "%25").Replace(";", "%3B").Replace("=", "%3D");
    }
}
