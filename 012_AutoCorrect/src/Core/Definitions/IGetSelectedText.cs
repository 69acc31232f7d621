using System.Threading.Tasks;

namespace AutoCorrect.Core.Definitions
{
    public interface IGetSelectedText
    {
        /// <summary>
        /// Reads the text selected in the program that has focus.
        /// </summary>
        Task<ISelectedText> GetSelection();
    }
}
