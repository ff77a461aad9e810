/*
 * Checks that DispatcherCallback runs callbacks to completion on one shared thread other than the
 * caller's, and rethrows a callback's exception as the same object.
 */
using System;
using System.Threading;
using LormeDor.Front.UI;
using Xunit;

public class UiDispatcherTests
{
    [Fact]
    public void RunsEachCallbackOnOneOtherThreadBeforeReturning()
    {
        // Zero means the callback never ran, so a nonzero first shows it finished before
        // DispatcherCallback returned.
        int first = 0, second = 0;

        UiDispatcher.DispatcherCallback(() => first = Thread.CurrentThread.ManagedThreadId);
        UiDispatcher.DispatcherCallback(() => second = Thread.CurrentThread.ManagedThreadId);

        Assert.NotEqual(0, first);
        Assert.Equal(first, second);
        Assert.NotEqual(Thread.CurrentThread.ManagedThreadId, first);
    }

    [Fact]
    public void RethrowsTheCallbacksExceptionToTheCaller()
    {
        var error = new InvalidOperationException();

        Assert.Same(error, Assert.Throws<InvalidOperationException>(() => UiDispatcher.DispatcherCallback(() => throw error)));
    }
}
