using System.Windows.Forms;
using Jalnetro_Technical_Services.General;
using Mind_Mapping.Properties.TextProperty;
using RW8;
using Xunit;

namespace Tests.MindMappingPropertiesTextProperty
{
    public class TextCreatorTests
    {
        public TextCreatorTests()
        {
            Highlighter.Instance = new Highlighter(new HighlightingEngine());
        }

        [Fact]
        public void TextIsCapturedButADraggedLinkIsNot()
        {
            var link = new DataObject();
            link.SetData(DataFormats.Text, "https://example.org/");
            link.SetData("UniformResourceLocator", "https://example.org/");

            var note = (Mind_Mapping.Properties.TextProperty.TextProperty)new TextCreator().CaptureProperty(new DragDropData(new DataObject(DataFormats.Text, "a < b")));

            Assert.Equal("a < b", note.Text);
            Assert.Equal("<div align=\"left\">a &lt; b</div>", note.ExportContentToHTML(null));
            Assert.Null(new TextCreator().CaptureProperty(new DragDropData(link)));
        }

        [Fact]
        public void TheDefaultTitleIsTheTextCutToFiftyCharactersOrANumberedName()
        {
            var longText = new Mind_Mapping.Properties.TextProperty.TextProperty(new string('x', 60));
            var empty = new Mind_Mapping.Properties.TextProperty.TextProperty();

            Assert.Equal(new string('x', 50), longText.GetDefaultTitle());
            Assert.Matches(@"^Text note \d+$", empty.GetDefaultTitle());
        }
    }
}
