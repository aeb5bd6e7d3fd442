namespace FxKit.Extensions;

public static class TaskExtensions
{
    /// <summary>
    /// Awaits the source, then applies the selector. A faulted or cancelled source gives a task
    /// that faults or is cancelled the same way, and the selector is not called.
    /// </summary>
    public static async Task<U> Map<T, U>(this Task<T> source, Func<T, U> selector) => selector(await source);
}
