using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.CSharp;
using NormeVio.BusinessLogic;
using Xunit;

namespace Tests.NormeVio
{
    public class UpdatesManagerTests : IDisposable
    {
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
        readonly HttpListener server = new HttpListener();
        readonly string ini;

        // An update server on loopback that serves the files above and answers 404 for any other path.
        public UpdatesManagerTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/updates/";
            probe.Stop();
            server.Prefixes.Add(url);
            server.Start();
            new Thread(() =>
            {
                while (server.IsListening)
                {
                    HttpListenerContext context;
                    try { context = server.GetContext(); } catch (HttpListenerException) { return; } catch (ObjectDisposedException) { return; }
                    if (files.TryGetValue(context.Request.Url.AbsolutePath, out byte[] body))
                        context.Response.OutputStream.Write(body, 0, body.Length);
                    else
                        context.Response.StatusCode = 404;
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
            ini = Path.Combine(dir, "update.ini");
            File.WriteAllLines(ini, new[] { "[Other]", "InstalledVersion=0", "[Updates]", "ServerUrl=" + url, "InstalledVersion=12.0.0" });
        }

        public void Dispose()
        {
            server.Close();
            Directory.Delete(dir, true);
        }

        void ServePatchInfo(string patchUrl) =>
            files["/updates/12.0.0.xml"] = System.Text.Encoding.UTF8.GetBytes(
                "<PatchInfo><Name>Patch 12.0.1</Name><Version>12.0.1</Version><Message>Installing 12.0.1</Message><Url>" + patchUrl + "</Url></PatchInfo>");

        [Fact]
        public void FindsDownloadsAndRunsThePatchThenFindsNoneForTheNewVersion()
        {
            string marker = Path.Combine(dir, "ran.txt");
            string patch = Path.Combine(dir, "patch-" + Guid.NewGuid().ToString("N") + ".exe");
            CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters { GenerateExecutable = true, OutputAssembly = patch },
                "class Patch { static int Main() { System.IO.File.WriteAllText(@\"" + marker + "\", \"ran\"); return 0; } }");
            Assert.False(built.Errors.HasErrors);
            files["/updates/patches/" + Path.GetFileName(patch)] = File.ReadAllBytes(patch);
            ServePatchInfo("patches/" + Path.GetFileName(patch));

            var updates = new UpdatesManager(ini);
            Assert.True(updates.IsUpdateAvailable().Result);
            Assert.Equal("Patch 12.0.1", updates.PatchInfoForInstalledVersion.Name);
            Assert.Equal("Installing 12.0.1", updates.PatchInfoForInstalledVersion.Message);
            updates.DownloadPatch().Wait();
            Assert.True(updates.InstallPatch());

            Assert.Equal("ran", File.ReadAllText(marker));
            Assert.Contains("InstalledVersion=12.0.1", File.ReadAllLines(ini));
            Assert.Contains("InstalledVersion=0", File.ReadAllLines(ini));
            Assert.False(new UpdatesManager(ini).IsUpdateAvailable().Result);
        }

        [Fact]
        public void APatchThatDoesNotRunIsNotInstalled()
        {
            files["/updates/broken.exe"] = new byte[] { 1, 2, 3 };
            ServePatchInfo("broken.exe");

            var updates = new UpdatesManager(ini);
            Assert.True(updates.IsUpdateAvailable().Result);
            updates.DownloadPatch().Wait();

            Assert.False(updates.InstallPatch());
            Assert.Contains("InstalledVersion=12.0.0", File.ReadAllLines(ini));
        }
    }
}
