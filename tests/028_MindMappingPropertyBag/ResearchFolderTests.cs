using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Jalnetro_Technical_Services.General;
using Mind_Mapping.Domain_Layer;
using Mind_Mapping.Presentation_Layer;
using Mind_Mapping.Properties.HyperlinkProperty;
using Mind_Mapping.Properties.ImageProperty;
using Mind_Mapping.Properties.TextProperty;
using Mind_Mapping.Property_Controller;
using Mind_Mapping.Property_Interfaces;
using RW8;
using Xunit;

namespace Tests.PropertyBagViewer
{
    // The toolbar's side, in an application domain of its own as in its own process: it installs
    // the plug-ins, creates the highlighter and serves the controller, and shows its dialogs.
    public class Toolbar : MarshalByRefObject
    {
        public Toolbar()
        {
            Mind_Mapping.Properties.HyperlinkProperty.MainClass.DllRegisterServer(null);
            Mind_Mapping.Properties.ImageProperty.MainClass.DllRegisterServer(null);
            Mind_Mapping.Properties.TextProperty.MainClass.DllRegisterServer(null);
            HighlightingEngine.Instance = new HighlightingEngine();
            Highlighter.Instance = new Highlighter(HighlightingEngine.Instance);
        }

        public void Start(string userPath)
        {
            PropertyController.CreateSingletonInstance(userPath);
        }

        // Waits for the controller's dialog, then fills in its boxes, ticks the folder named and
        // presses the button, as a user would.
        public void FillDialog(string[] boxesAndTexts, string folder, string button)
        {
            Form dialog = null;
            for (int wait = 0; dialog == null && wait < 100; wait++)
            {
                Thread.Sleep(100);
                dialog = Application.OpenForms.Cast<Form>().FirstOrDefault();
            }
            dialog.Invoke(new Action(() =>
            {
                for (int i = 0; i < boxesAndTexts.Length; i += 2)
                {
                    dialog.Controls.Find(boxesAndTexts[i], true)[0].Text = boxesAndTexts[i + 1];
                }
                if (folder != null)
                {
                    var folders = (CheckedListBox)dialog.Controls.Find("m_folders", true)[0];
                    folders.SetItemChecked(folders.Items.Cast<Category>().ToList().FindIndex(c => c.Name == folder), true);
                }
                ((Button)dialog.Controls.Find(button, true)[0]).PerformClick();
                dialog.Close();
            }));
        }
    }

    // The research folder as the viewer uses it: the controller reached over IPC, and the
    // viewer's folder manager kept up to date by the controller's events.
    public class ResearchFolderTests
    {
        static readonly Toolbar toolbar;

        static ResearchFolderTests()
        {
            AppDomain toolbarDomain = AppDomain.CreateDomain("Toolbar", null, AppDomain.CurrentDomain.SetupInformation);
            toolbar = (Toolbar)toolbarDomain.CreateInstanceAndUnwrap(typeof(Toolbar).Assembly.FullName, typeof(Toolbar).FullName);
            RemotingRegistrar.RegisterInternalClientForRemoting();
        }

        readonly string userPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        IPropertyController controller;
        CategoryFilterManager folders;
        PropertyControllerEventWrapper wrapper;

        void Start()
        {
            toolbar.Start(userPath);
            controller = RemotingRegistrar.GetPropertyController();
            folders = new CategoryFilterManager(controller);
            wrapper = new PropertyControllerEventWrapper();
            controller.CategoryAdded += wrapper.OnCategoryAdded;
            controller.PropertyAdded += wrapper.OnPropertyAdded;
            controller.PropertyDeleted += wrapper.OnPropertyDeleted;
            controller.PropertyModified += wrapper.OnPropertyModified;
            wrapper.LocalCategoryAdded += folders.AddCategory;
            wrapper.LocalPropertyAdded += folders.AddProperty;
            wrapper.LocalPropertyDeleted += folders.DeleteProperty;
            wrapper.LocalPropertyModified += folders.EditProperty;
        }

        // Runs a controller call that shows a dialog, and fills the dialog in.
        static void WithDialog(Action call, string[] boxesAndTexts, string folder, string button)
        {
            var worker = new Thread(() => call());
            worker.Start();
            toolbar.FillDialog(boxesAndTexts, folder, button);
            Assert.True(worker.Join(10000));
        }

        Category AddFolder(string name)
        {
            WithDialog(controller.ManageCategories, new[] { "m_name", name }, null, "m_add");
            return folders.Categories.Single(c => c.Name == name);
        }

        static DragDropData Text(string text)
        {
            return new DragDropData(new DataObject(DataFormats.Text, text));
        }

        static DragDropData Link(string url)
        {
            var data = new DataObject();
            data.SetData(DataFormats.Text, url);
            data.SetData("UniformResourceLocator", url);
            return new DragDropData(data);
        }

        static DragDropData Picture()
        {
            var bitmap = new Bitmap(4, 3);
            bitmap.SetPixel(1, 1, Color.Red);
            return new DragDropData(new DataObject(DataFormats.Bitmap, bitmap));
        }

        // Biology gets a text, an image and a hyperlink note; one more note goes in no folder.
        Category AddThreeNotes()
        {
            Start();
            Category biology = AddFolder("Biology");
            controller.AcquireProperty(biology, Text("Leaves are green."));
            controller.AcquireProperty(biology, Picture());
            controller.AcquireProperty(biology, Link("https://example.org/leaf"));
            controller.AcquireProperty(Text("Unfiled"));
            return biology;
        }

        [Fact]
        public void NotesOfEachKindAreAddedToAFolderAndListedByFolder()
        {
            Category biology = AddThreeNotes();
            Category history = AddFolder("History");

            Property[] inBiology = folders.GetFilteredProperties(biology.Id);
            Assert.Equal(new[] { "TextProperty", "ImageProperty", "HyperlinkProperty" }, inBiology.Select(p => p.GetType().Name));
            Assert.Equal("Leaves are green.", ((TextProperty)inBiology[0]).Text);
            Assert.Equal(Color.Red.ToArgb(), new Bitmap(new MemoryStream(((ImageProperty)inBiology[1]).Image)).GetPixel(1, 1).ToArgb());
            Assert.Equal("https://example.org/leaf", ((HyperlinkProperty)inBiology[2]).UrlText);
            Assert.Empty(folders.GetFilteredProperties(history.Id));
            // The protected folder comes first and shows every note.
            Assert.True(folders.Categories[0].Protected);
            Assert.Equal(4, folders.GetFilteredProperties(folders.Categories[0].Id).Length);
        }

        [Fact]
        public void TextCopiedInAnotherProgramIsAddedFromTheClipboard()
        {
            Start();
            // xclip owns the clipboard, as another X program does, until the note is made.
            var xclip = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("sh", "-c \"printf 'Some copied text' | xclip -selection clipboard >/dev/null 2>&1\"") { UseShellExecute = false });
            xclip.WaitForExit();

            controller.AcquirePropertyFromClipboard(null);

            Assert.Equal("Some copied text", ((TextProperty)controller.Properties.Single()).Text);
        }

        [Fact]
        public void EditingANotesInfoChangesItsTitleCommentAndFolders()
        {
            Category biology = AddThreeNotes();
            Category history = AddFolder("History");
            Property note = folders.GetFilteredProperties(biology.Id)[0];

            WithDialog(() => controller.EditAdditionalPropertyInfo(note),
                new[] { "m_title", "Leaves", "m_description", "From the field trip" }, "History", "m_okButton");

            Property edited = folders.GetFilteredProperties(history.Id).Single();
            Assert.Equal(note.Id, edited.Id);
            Assert.Equal("Leaves", edited.Title);
            Assert.Equal("From the field trip", edited.Description);
            Assert.Contains(folders.GetFilteredProperties(biology.Id), p => p.Id == note.Id);
        }

        [Fact]
        public void TickedNotesAreDeleted()
        {
            Category biology = AddThreeNotes();
            var list = new PropertyList();
            list.SetProperties(folders.GetFilteredProperties(biology.Id));
            var items = ((ListView)list.Controls[0]).Items;
            items[0].Checked = true;
            items[2].Checked = true;

            foreach (Property property in list.CheckedProperties)
            {
                controller.DeleteProperty(property);
            }

            Assert.Equal(new[] { "ImageProperty" }, folders.GetFilteredProperties(biology.Id).Select(p => p.GetType().Name));
            Assert.Equal(2, controller.Properties.Length);
        }

        [Fact]
        public void ExportWritesOneDocumentWithEveryNote()
        {
            Category biology = AddThreeNotes();
            Property[] notes = folders.GetFilteredProperties(biology.Id);

            controller.ExportToMindMap(biology, notes, true);

            string document = File.ReadAllText(Path.Combine(userPath, "Exports", "Biology.doc"));
            Assert.Contains("<div align=\"left\">Leaves are green.</div>", document);
            Assert.Contains("<img border=\"1\" src=\"Biology_files" + Path.DirectorySeparatorChar + "Image 1.png\" />", document.Replace(notes[1].Title, "Image 1"));
            Assert.Contains("<a href=\"https://example.org/leaf\">", document);
            Assert.True(File.Exists(Path.Combine(userPath, "Exports", "Biology_files", notes[1].Title + ".png")));
        }

        [Fact]
        public void FoldersAndNotesSurviveASaveAndReload()
        {
            Category biology = AddThreeNotes();
            Property[] before = controller.Properties;

            Start();

            Assert.Equal(new[] { "All", "Biology" }, folders.Categories.Select(c => c.Name));
            Property[] inBiology = folders.GetFilteredProperties(biology.Id);
            Assert.Equal(before.Select(p => p.Id).OrderBy(id => id), controller.Properties.Select(p => p.Id).OrderBy(id => id));
            Assert.Equal("Leaves are green.", inBiology.OfType<TextProperty>().Single().Text);
            Assert.Equal(Color.Red.ToArgb(), new Bitmap(new MemoryStream(inBiology.OfType<ImageProperty>().Single().Image)).GetPixel(1, 1).ToArgb());
            Assert.Equal("https://example.org/leaf", inBiology.OfType<HyperlinkProperty>().Single().UrlText);
        }
    }
}
