using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Jalnetro_Technical_Services.General;
using Mind_Mapping.Properties.ImageProperty;
using Xunit;

namespace Tests.MindMappingPropertiesImageProperty
{
    public class ImageCreatorTests
    {
        static DragDropData DroppedFile(string file)
        {
            return new DragDropData(new DataObject(DataFormats.FileDrop, new[] { file }));
        }

        [Fact]
        public void ADroppedImageFileIsCapturedAndOtherFilesAreNot()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            string picture = Path.Combine(folder, "leaf.png");
            string text = Path.Combine(folder, "leaf.txt");
            new Bitmap(5, 4).Save(picture, ImageFormat.Png);
            File.WriteAllText(text, "leaf");

            var note = (Mind_Mapping.Properties.ImageProperty.ImageProperty)new ImageCreator().CaptureProperty(DroppedFile(picture));

            Assert.Equal(new Size(5, 4), Image.FromStream(new MemoryStream(note.Image)).Size);
            Assert.Equal(picture, note.Sources);
            Assert.Null(new ImageCreator().CaptureProperty(DroppedFile(text)));

            // A dropped web link to an image is fetched from the web.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string link = "http://localhost:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            using (var server = new HttpListener())
            {
                server.Prefixes.Add(link);
                server.Start();
                server.BeginGetContext(request =>
                {
                    HttpListenerContext context = server.EndGetContext(request);
                    byte[] body = File.ReadAllBytes(picture);
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }, null);
                var dropped = new DataObject("UniformResourceLocator", link + "leaf.png");
                dropped.SetData(DataFormats.Text, link + "leaf.png");

                var linked = (Mind_Mapping.Properties.ImageProperty.ImageProperty)new ImageCreator().CaptureProperty(new DragDropData(dropped));

                Assert.Equal(new Size(5, 4), Image.FromStream(new MemoryStream(linked.Image)).Size);
                Assert.Equal(link + "leaf.png", linked.Sources);
            }
            Directory.Delete(folder, true);
        }
    }
}
