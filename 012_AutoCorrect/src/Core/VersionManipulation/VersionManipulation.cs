/*
 * Turns the first two dot-separated parts of a version string into a Version, treating blank input
 * as 0.0 and a single part as major.0.
 */
using System;

namespace AutoCorrect.Core.VersionManipulation;

public class VersionManipulation : IVersionManipulation
{
    /// <inheritdoc />
    public Version ToVersion(string stringVersion)
    {
        if (string.IsNullOrWhiteSpace(stringVersion))
        {
            return new Version(0, 0);
        }

        // remove any zero padding in minor or major version e.g 04 -> 4 
        var splitVersionNumbers = stringVersion.Split('.');
        // int.Parse drops leading zeros, so "04.01.7" gives 4.1, and any third part is ignored.
        return splitVersionNumbers.Length == 1
            ? new Version(int.Parse(splitVersionNumbers[0]), 0)
            : new Version(int.Parse(splitVersionNumbers[0]), int.Parse(splitVersionNumbers[1]));
    }
}
