/*
 * One asynchronous upload operation that takes no arguments and returns no result.
 */
using System.Threading.Tasks;

namespace AutoCorrect.Core.Upload
{
    public interface IClientTablesUpload
    {
        Task UploadTables();
    }
}
