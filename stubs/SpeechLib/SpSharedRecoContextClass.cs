// Stand-in for SAPI 5's SpeechLib (the Speech API type library, which Linux lacks): a shared
// recognition context whose recognizer shows each of its dialogs (voice training, microphone
// training, the speech dictionary, ...) as a plain WinForms dialog naming the type of dialog asked
// for.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SpeechLib
{
    public class SpSharedRecoContextClass
    {
        private readonly ISpeechRecognizer recognizer = new SpSharedRecognizerClass();

        public ISpeechRecognizer Recognizer
        {
            get { return recognizer; }
        }
    }

    public interface ISpeechRecognizer
    {
        bool IsUISupported(string TypeOfUI, ref object ExtraData);

        void DisplayUI(int hWndParent, string Title, string TypeOfUI, ref object ExtraData);
    }

    public class SpSharedRecognizerClass : ISpeechRecognizer
    {
        /// <summary>
        /// Every type of dialog can be shown, as each is the same plain dialog.
        /// </summary>
        public bool IsUISupported(string TypeOfUI, ref object ExtraData)
        {
            return !string.IsNullOrEmpty(TypeOfUI);
        }

        /// <summary>
        /// Shows the dialog modally over the window hWndParent and returns when it is closed.
        /// </summary>
        public void DisplayUI(int hWndParent, string Title, string TypeOfUI, ref object ExtraData)
        {
            using (Form dialog = new Form())
            {
                Label name = new Label();
                name.Text = TypeOfUI;
                name.Location = new Point(12, 12);
                name.AutoSize = true;
                Button ok = new Button();
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.Location = new Point(12, 40);
                dialog.Text = Title;
                dialog.ClientSize = new Size(240, 75);
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterScreen;
                dialog.Controls.Add(name);
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                dialog.ShowDialog(Control.FromHandle(new IntPtr(hWndParent)));
            }
        }
    }
}
