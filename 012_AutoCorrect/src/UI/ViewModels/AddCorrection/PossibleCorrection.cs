/*
 * Holds one suggested correction text for a list; base selection does nothing, and subclasses
 * override OnSelected to act.
 */
namespace AutoCorrect.UI.ViewModels.AddCorrection
{
    public class PossibleCorrection
    {
        public PossibleCorrection(string correction)
        {
            Correction = correction;
        }


        public string Correction { get; }

        public bool IsCorrectWordSpeltCorrectly
        {
            get { return false; }
            set { return; }
        }


        public virtual void OnSelected()
        {
            return;
        }
    }
}
