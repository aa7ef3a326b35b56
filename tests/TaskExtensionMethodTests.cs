/*
 * A task left to run on its own hands its failure to the callback.
 */
using System;
using System.Threading.Tasks;
using Xunit;

namespace Library.Tests
{
    public class TaskExtensionMethodTests
    {
        [Fact]
        public async Task FailureReachesTheCallback()
        {
            TaskCompletionSource<Exception> reported = new TaskCompletionSource<Exception>();
            InvalidOperationException failure = new InvalidOperationException();

            Task.Run(() => throw failure).FireAndForget(exception => reported.SetResult(exception));

            Assert.Same(reported.Task, await Task.WhenAny(reported.Task, Task.Delay(5000)));
            Assert.Same(failure, ((AggregateException)await reported.Task).InnerException);
        }
    }
}
