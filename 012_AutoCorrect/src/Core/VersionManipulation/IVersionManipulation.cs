/*
 * Converts a version string into a System.Version through a single method.
 */
using System;

namespace AutoCorrect.Core.VersionManipulation
{
    public interface IVersionManipulation
    {
        Version ToVersion(string stringVersion);
    }
}
