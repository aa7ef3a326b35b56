/*
 * Lets a task run without being awaited while a faulted-only continuation reads its exception, so
 * the failure counts as observed; the second overload also passes the exception to a callback.
 */
using System;
using System.Threading.Tasks;

namespace Library
{
    public static class TaskExtensionMethod
    {
        public static void FireAndForget(this Task t)
        {
            t.ContinueWith(tsk => tsk.Exception, TaskContinuationOptions.OnlyOnFaulted);
        }

        public static void FireAndForget(this Task t, Action<Exception> del)
        {
            t.ContinueWith(tsk => del?.Invoke(tsk.Exception), TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}
