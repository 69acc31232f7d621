// Stand-in for WinRT's Windows.Foundation.IAsyncAction and IAsyncOperation<TResult>, and for the
// GetAwaiter and AsAsync* extensions that System.Runtime.WindowsRuntime gives them, so that they are
// awaited as on Windows.
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Windows.Foundation
{
    public interface IAsyncAction
    {
    }

    public interface IAsyncOperation<TResult>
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

    internal sealed class AsyncOperation<TResult> : IAsyncOperation<TResult>
    {
        internal readonly Task<TResult> Task;

        internal AsyncOperation(Task<TResult> task)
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

        public static TaskAwaiter<TResult> GetAwaiter<TResult>(this global::Windows.Foundation.IAsyncOperation<TResult> source)
        {
            return ((global::Windows.Foundation.AsyncOperation<TResult>)source).Task.GetAwaiter();
        }

        public static global::Windows.Foundation.IAsyncAction AsAsyncAction(this Task source)
        {
            return new global::Windows.Foundation.AsyncAction(source);
        }

        public static global::Windows.Foundation.IAsyncOperation<TResult> AsAsyncOperation<TResult>(this Task<TResult> source)
        {
            return new global::Windows.Foundation.AsyncOperation<TResult>(source);
        }
    }
}
