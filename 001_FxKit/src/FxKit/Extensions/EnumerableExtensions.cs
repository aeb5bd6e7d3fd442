namespace FxKit.Extensions;

public static class EnumerableExtensions
{
    /// <summary>
    /// Lazy: the selector runs as the result is enumerated.
    /// </summary>
    public static IEnumerable<U> Map<T, U>(this IEnumerable<T> source, Func<T, U> selector) => source.Select(selector);

    /// <summary>
    /// Eager: the selector runs once per element now, and the list keeps the source's order.
    /// </summary>
    public static IReadOnlyList<U> Map<T, U>(this IReadOnlyList<T> source, Func<T, U> selector)
        => source.Select(selector).ToArray();

    public static IEnumerable<T> Somes<T>(this IEnumerable<Option<T>> source) => source.SomesMap(value => value);

    public static IEnumerable<U> SomesMap<T, U>(this IEnumerable<Option<T>> source, Func<T, U> selector)
    {
        foreach (var option in source)
        {
            if (option.TryGet(out var value))
            {
                yield return selector(value);
            }
        }
    }

    public static IReadOnlyList<T> ToReadOnlyList<T>(this IEnumerable<T> source) => source.ToList();
}
