using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using OpenOfficeInterfaces;
using Xunit;

namespace Tests.OpenOfficeServer
{
    public class OpenOfficeServerTests
    {
        static OpenOfficeServerTests()
        {
            ChannelServices.RegisterChannel(new IpcClientChannel(), false);
        }

        static IOpenOffice Server() =>
            (IOpenOffice)Activator.GetObject(typeof(IOpenOffice), "ipc://Jalnetro Open Office IPC Channel/VistaOpenOffice.ipc");

        [Fact]
        public void AClientsCloseCallShutsTheChannelDown()
        {
            using (Process server = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OpenOfficeServer.exe")) { UseShellExecute = false }))
            {
                try
                {
                    // Close is sent until the server is up. Once the server has it, the call does
                    // not come back: the server exits, or under Mono its channel aborts the call
                    // and the server shows its error box.
                    long attempt = DateTime.UtcNow.Ticks;
                    var closer = new Thread(() =>
                    {
                        for (int i = 0; i < 100; i++)
                        {
                            Interlocked.Exchange(ref attempt, DateTime.UtcNow.Ticks);
                            try { Server().Close(); return; } catch (RemotingException) { Thread.Sleep(100); }
                        }
                    }) { IsBackground = true };
                    closer.Start();
                    while (closer.IsAlive && !server.HasExited && DateTime.UtcNow.Ticks - Interlocked.Read(ref attempt) < TimeSpan.TicksPerSecond)
                        Thread.Sleep(100);

                    Assert.True(server.HasExited || closer.IsAlive);
                    Assert.Throws<RemotingException>(() => Server().GetServiceManagerInstance());
                }
                finally
                {
                    if (!server.HasExited) server.Kill();
                }
            }
        }
    }
}
