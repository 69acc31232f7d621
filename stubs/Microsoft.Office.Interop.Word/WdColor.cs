// Stand-in for Word's colour enum, which the one-word display's highlight event carries
// (032 OneWordDisplayForm.cs:95, through the alias Word).
namespace Microsoft.Office.Interop.Word
{
    public enum WdColor
    {
    }
}
