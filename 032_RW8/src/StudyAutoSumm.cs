/*
 * Shows a small dialog where the user picks how long an automatic summary should be, then hands
 * the chosen percentage to the shared highlighting engine. The constructor restores the last saved
 * position and list choice from the shared settings object. OK converts the list index to a
 * percentage, runs the summary and closes. On closing, position and index are written back to
 * settings unless Cancel set the flag first, so closing by the title bar also saves them. Every
 * handler catches exceptions and only writes them to the trace output.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalnetro_Presentation_Services;
using System.Diagnostics;

namespace RW8
{
    public partial class StudyAutoSumm : Form
    {

        /// <summary>
        /// Set only by Cancel and read in FormClosing to skip saving settings.
        /// </summary>
        private bool _blnCancelPressed = false;
        private HighlightingEngine _hClass;
        private ApplicationSettings _AllSettings;
        
        public StudyAutoSumm()
        {
            try
            {
                InitializeComponent();
                _hClass = HighlightingEngine.Instance;
                _AllSettings = ApplicationSettings.Instance;

                #region
                // If the computer is using high contrast mode we have to change the back colour
                if (SystemInformation.HighContrast == true)
                {
                    // Switches to system colours only when the high contrast control colour is
                    // black, replacing the fixed near-white background set in the designer.
                    if ((SystemColors.Control.ToArgb() == Color.Black.ToArgb()))
                    {
                        this.BackColor = System.Drawing.SystemColors.Control;
                        this.ForeColor = SystemColors.ControlText;
                    }
                }
                #endregion
                #region
                // The following code gets the icon for the strip and sets it to be the one
                // that is the same as the start me button, this way as long as the operator chooses
                // a new button it will also change the icons in the other parts of the program
                ImageUtilities StripIcon = new ImageUtilities();
                StripIcon.PutIconOnForm(this, "StudyAutoSumm24.ico", Application.StartupPath + "\\iconsets\\" + ApplicationSettings.Instance.AppBar.ToolbarIconSet + @"\", ApplicationSettings.Instance.AppBar.ToolbarIconSet);
                #endregion

                #region Positioning of this dialog
                // A stored value of zero is treated as never saved, so the designer's start
                // position is kept.
                if (_AllSettings.StudySkills.SummarizeTop != 0)
                    this.Top = _AllSettings.StudySkills.SummarizeTop;

                if (_AllSettings.StudySkills.SummarizeLeft != 0)
                    this.Left = _AllSettings.StudySkills.SummarizeLeft;
                #endregion Positioning of this dialog

                // An index outside 0 to 3 throws here, the catch below traces it, and the list
                // stays unselected, which OK later maps to 50.
                cboPercent.SelectedIndex = _AllSettings.StudySkills.SummarizePercentIndex;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + ex);
            }

        }

        private void butOK_Click(object sender, EventArgs e)
        {
            try
            {
                int Percent;
                // The index follows the designer's item order, so index 1 ("25%") gives 25, and no
                // selection (-1) falls to the default of 50.
                switch (cboPercent.SelectedIndex)
                {
                    case 0:
                        Percent = 10;
                        break;
                    case 1:
                        Percent = 25;
                        break;
                    case 2:
                        Percent = 50;
                        break;
                    case 3:
                        Percent = 75;
                        break;
                    default:
                        Percent = 50;
                        break;
                }
                _hClass.StudySkillsAutoSummarize(Percent);
                Close();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + ex);
            }
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            try
            {
                _blnCancelPressed = true;
                Close();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + ex);
            }
        }

        private void StudyAutoSumm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_blnCancelPressed == false)
                {
                    // Top is stored only while it lies above the bottom of the primary screen, but
                    // Left is stored unconditionally.
                    if (this.Top < Screen.PrimaryScreen.Bounds.Height)
                        _AllSettings.StudySkills.SummarizeTop = this.Top;

                    _AllSettings.StudySkills.SummarizeLeft = this.Left;
                    _AllSettings.StudySkills.SummarizePercentIndex = cboPercent.SelectedIndex;
                }

            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("Error in method: " + ex);
            }
        }
    }

}
