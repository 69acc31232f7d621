/*
 * Shows the speech recognizer's built-in setup dialogs (voice training, microphone training,
 * adding or removing words, a tutorial), chosen either by a command-line string passed to the
 * constructor or by the form's three buttons. The constructor builds the controls, then creates
 * one shared recognition context that every Open method reaches the recognizer through. Each Open
 * method first asks the recognizer whether a UI type is supported and only then displays it,
 * passing this form's window handle as the parent.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using SpeechLib;

namespace WindowsApplication1
{
    public class frmDisplayUI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created in the constructor before any Open method can run; every dialog call goes
        /// through its Recognizer, so it must be set before the switch below.
        /// </summary>
        private SpSharedRecoContextClass _SharedRecoContext;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button butTraining;
        private System.Windows.Forms.Button butMicTraining;
        private System.Windows.Forms.Button butSpeechDictionary;

        public frmDisplayUI(string sCommandLine)
        {
            try
            {

                InitializeComponent();
                _SharedRecoContext = new SpSharedRecoContextClass();

                // Exact, case-sensitive match: "UserTrain" opens voice training, "MicTrain"
                // microphone training, "SpeechDict" the add/remove word dialog; any other value
                // goes to default.
                switch(sCommandLine)
                {
                    case "UserTrain":
                        {
                            this.OpenVoiceTraining();
                            break;
                        }
                    case "MicTrain":
                        {
                            this.OpenMicTraining();
                            break;
                        }
                    case "SpeechDict":
                        {
                            OpenSpeechDictionary();
                            break;
                        }
                    default:
                        {
                            this.Close();
                            break;
                        }
                }

                // Reached after every branch, including the matched ones, so the form is closed
                // whichever argument was given.
                this.Close();
            }
            catch (Exception ex)
            {
                // Exceptions from building controls, creating the context or opening a dialog end
                // up here and go only to trace output; the constructor still returns normally.
                System.Diagnostics.Trace.WriteLine("Error in method: " + ex.ToString());
            }
        }

        private void OpenVoiceTraining()
        {
            object objBreakInfo = null;
            bool bSRUIResult = false;

            try
            {
                // The support check comes first so DisplayUI is only called for a UI type the
                // recognizer reports; objBreakInfo starts null and is passed by reference to both
                // calls.
                bSRUIResult = _SharedRecoContext.Recognizer.IsUISupported("UserTraining", ref objBreakInfo);
                if (bSRUIResult)
                {
                    // The window handle makes this form the dialog's parent; the second argument
                    // is the dialog title.
                    _SharedRecoContext.Recognizer.DisplayUI(this.Handle.ToInt32(), "JalneTro", "UserTraining", ref objBreakInfo);
                }
            }
            catch (Exception ex)
            { }
        }

        private void OpenMicTraining()
        {
            object objBreakInfo = null;
            bool bSRUIResult = false;

            try
            {
                bSRUIResult = _SharedRecoContext.Recognizer.IsUISupported("MicTraining", ref objBreakInfo);
                if (bSRUIResult)
                {
                    // An empty string is passed as the title here.
                    _SharedRecoContext.Recognizer.DisplayUI(this.Handle.ToInt32(), "", "MicTraining", ref objBreakInfo);
                }
            }
            catch (Exception ex)
            { }
        }

        public void OpenSpeechDictionary()
        {
            object objBreakInfo = null;
            bool bSRUIResult = false;
 
            try
            {
                bSRUIResult = _SharedRecoContext.Recognizer.IsUISupported("UserTraining", ref objBreakInfo);
                if (bSRUIResult)
                {
                    // Displays the "AddRemoveWord" UI after the support query above.
                    _SharedRecoContext.Recognizer.DisplayUI(this.Handle.ToInt32(), "", "AddRemoveWord", ref objBreakInfo);
                }
            }
            catch (Exception ex)
            { }
        }

        public void OpenSpeechRecogTutorial()
        {
            try
            {
                object objBreakInfo = null;
                bool bSRUIResult = false;

                bSRUIResult = _SharedRecoContext.Recognizer.IsUISupported("UserTraining", ref objBreakInfo);
                if (bSRUIResult)
                {
                    // Same query-then-display pattern, using the "Tutorial" UI type.
                    _SharedRecoContext.Recognizer.DisplayUI(this.Handle.ToInt32(), "", "Tutorial", ref objBreakInfo);
                }
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// Each button handler delegates to the matching Open method, which does its own support
        /// check.
        /// </summary>
        private void butTraining_Click(object sender, System.EventArgs e)
        {
            try
            { 
                this.OpenVoiceTraining(); 
            }
            catch (Exception ex)
            {
            }
        }

        private void butMicTraining_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.OpenMicTraining();
            }
            catch (Exception ex)
            {
            }
        }

        private void butSpeechDictionary_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.OpenSpeechDictionary();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are released only on an explicit dispose; the base class is
            // called in both cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.butTraining = new System.Windows.Forms.Button();
            this.butMicTraining = new System.Windows.Forms.Button();
            this.butSpeechDictionary = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // butTraining
            // 
            this.butTraining.Location = new System.Drawing.Point(12, 12);
            this.butTraining.Name = "butTraining";
            this.butTraining.Size = new System.Drawing.Size(128, 23);
            this.butTraining.TabIndex = 3;
            this.butTraining.Text = "Voice Training";
            this.butTraining.UseVisualStyleBackColor = true;
            this.butTraining.Click += new System.EventHandler(this.butTraining_Click);
            // 
            // butMicTraining
            // 
            this.butMicTraining.Location = new System.Drawing.Point(12, 41);
            this.butMicTraining.Name = "butMicTraining";
            this.butMicTraining.Size = new System.Drawing.Size(128, 23);
            this.butMicTraining.TabIndex = 4;
            this.butMicTraining.Text = "Mic Training";
            this.butMicTraining.UseVisualStyleBackColor = true;
            this.butMicTraining.Click += new System.EventHandler(this.butMicTraining_Click);
            // 
            // butSpeechDictionary
            // 
            this.butSpeechDictionary.Location = new System.Drawing.Point(12, 70);
            this.butSpeechDictionary.Name = "butSpeechDictionary";
            this.butSpeechDictionary.Size = new System.Drawing.Size(128, 23);
            this.butSpeechDictionary.TabIndex = 5;
            this.butSpeechDictionary.Text = "Speech Dictionary";
            this.butSpeechDictionary.UseVisualStyleBackColor = true;
            this.butSpeechDictionary.Click += new System.EventHandler(this.butSpeechDictionary_Click);
            // 
            // frmDisplayUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(154, 100);
            this.Controls.Add(this.butSpeechDictionary);
            this.Controls.Add(this.butMicTraining);
            this.Controls.Add(this.butTraining);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmDisplayUI";
            this.Text = "DisplayUI";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
