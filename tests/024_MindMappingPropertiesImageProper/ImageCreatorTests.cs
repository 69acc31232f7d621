using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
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
            Directory.Delete(folder, true);
        }
    }
}
