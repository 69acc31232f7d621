#pragma warning disable 1591

using System;
using System.Reflection;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Nerdbank.GitVersioning.Tasks", "3.5.119.9565")]
[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
internal static partial class ThisAssembly
{
    /// <summary>
    /// The version assigned to this assembly.
    /// </summary>
    internal const string AssemblyVersion = "12.1.0.0";

    /// <summary>
    /// The file version assigned to this assembly.
    /// </summary>
    internal const string AssemblyFileVersion = "12.1.106.22465";

    /// <summary>
    /// The informational version assigned to this assembly.
    /// </summary>
    internal const string AssemblyInformationalVersion = "12.1.106+57c119df9d";

    /// <summary>
    /// The title assigned to this assembly.
    /// </summary>
    internal const string AssemblyTitle = "DictationSetupChecker";

    /// <summary>
    /// The configuration assigned to this assembly.
    /// </summary>
    internal const string AssemblyConfiguration = "Release";

    /// <summary>
    /// The default namespace assigned to this project.
    /// </summary>
    internal const string RootNamespace = "DictationSetupChecker";

    /// <summary>
    /// The name assigned to this assembly.
    /// </summary>
    internal const string AssemblyName = "DictationSetupChecker";

    /// <summary>
    /// Whether this version is publicly released and is not pre-release.
    /// </summary>
    internal const bool IsPublicRelease = true;

    /// <summary>
    /// Whether this version is a prerelease.
    /// </summary>
    internal const bool IsPrerelease = false;

    /// <summary>
    /// The commit date for HEAD.
    /// </summary>
    internal static readonly DateTime GitCommitDate = new DateTime(638217303490000000, DateTimeKind.Utc);

    /// <summary>
    /// The full commit hash for HEAD.
    /// </summary>
    internal const string GitCommitId = "57c119df9dccfb9ce456ee0a54cff51a1fc38a04";
}
