// Stands in for the HTTP client library "WebApiClient": the awaitable return type of interface methods.
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace WebApiClient
{
    /// <summary>请求任务，可 await。</summary>
    public interface ITask<TResult>
    {
        TaskAwaiter<TResult> GetAwaiter();

        ConfiguredTaskAwaitable<TResult> ConfigureAwait(bool continueOnCapturedContext);
    }

    internal class ApiTask<TResult> : ITask<TResult>
    {
        private readonly Task<TResult> _task;

        public ApiTask(Task<TResult> task)
        {
            this._task = task;
        }

        public TaskAwaiter<TResult> GetAwaiter()
        {
            return this._task.GetAwaiter();
        }

        public ConfiguredTaskAwaitable<TResult> ConfigureAwait(bool continueOnCapturedContext)
        {
            return this._task.ConfigureAwait(continueOnCapturedContext);
        }
    }
}
