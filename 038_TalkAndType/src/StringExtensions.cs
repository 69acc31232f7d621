/*
 * Upper-cases a string's first character and keeps the rest, so "hello world" becomes "Hello
 * world"; null and empty input throw.
 */
using System;
using System.Linq;

namespace TalkAndType
{
    public static class StringExtensions
    {
        public static string FirstCharToUpper(this string input) =>
        input switch
        {
            null => throw new ArgumentNullException(nameof(input)),
            "" => throw new ArgumentException($"{nameof(input)} cannot be empty", nameof(input)),
            _ => input.First().ToString().ToUpper() + input.Substring(1)
        };
    }
}
