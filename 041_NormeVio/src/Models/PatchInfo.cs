namespace NormeVio.Models
{
    /// <summary>
    /// The update server's answer for one installed version, as XML:
    /// &lt;PatchInfo&gt;&lt;Name/&gt;&lt;Version/&gt;&lt;Message/&gt;&lt;Url/&gt;&lt;/PatchInfo&gt;.
    /// Version is the version the patch installs; Url may be relative to the answer's address.
    /// </summary>
    public class PatchInfo
    {
        public string Name { get; set; }

        public string Version { get; set; }

        public string Message { get; set; }

        public string Url { get; set; }
    }
}
