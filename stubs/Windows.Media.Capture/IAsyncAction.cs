// Stand-in for WinRT's Windows.Foundation.IAsyncAction and for the GetAwaiter extension that
// System.Runtime.WindowsRuntime gives it, so that the action is awaited as on Windows.
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Windows.Foundation
{
    public interface IAsyncAction
    {
    }

    internal sealed class AsyncAction : IAsyncAction
    {
        internal readonly Task Task;

        internal AsyncAction(Task task)
        {
            Task = task;
        }
    }
}

namespace System
{
    public static class WindowsRuntimeSystemExtensions
    {
        public static TaskAwaiter GetAwaiter(this global::Windows.Foundation.IAsyncAction source)
        {
            return ((global::Windows.Foundation.AsyncAction)source).Task.GetAwaiter();
        }
    }
}
