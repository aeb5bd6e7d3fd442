namespace FxKit;

/// <summary>
/// Either Some value or None. default(Option&lt;T&gt;) is None, and two Options are equal when both
/// are None or both hold equal values.
/// </summary>
public readonly record struct Option<T>
{
    private readonly T _value;
    private readonly bool _isSome;

    internal Option(T value)
    {
        _value = value;
        _isSome = true;
    }

    public static implicit operator Option<T>(T value) => new(value);

    public static implicit operator Option<T>(OptionNone none) => default;

    internal bool TryGet(out T value)
    {
        value = _value;
        return _isSome;
    }

    /// <summary>
    /// None passes through and the selector is not called.
    /// </summary>
    public Option<TNew> Map<TNew>(Func<T, TNew> selector)
        => _isSome ? new Option<TNew>(selector(_value)) : default;

    public Option<TNew> Select<TNew>(Func<T, TNew> selector) => Map(selector);

    public Option<TNew> SelectMany<TNew>(Func<T, Option<TNew>> selector)
        => _isSome ? selector(_value) : default;

    public Option<TResult> SelectMany<TNew, TResult>(
        Func<T, Option<TNew>> selector,
        Func<T, TNew, TResult> resultSelector)
        => SelectMany(value => selector(value).Map(next => resultSelector(value, next)));

    public override string ToString() => _isSome ? $"Some({_value})" : "None";
}

/// <summary>
/// The type of Prelude.None; it converts to an empty Option of any type.
/// </summary>
public readonly struct OptionNone;

public static class Option
{
    /// <summary>
    /// Stops at the first None, without calling the selector for the elements after it.
    /// </summary>
    public static Option<IReadOnlyList<R>> Traverse<T, R>(IEnumerable<T> source, Func<T, Option<R>> selector)
    {
        var values = new List<R>();
        foreach (var item in source)
        {
            if (!selector(item).TryGet(out var value))
            {
                return default;
            }

            values.Add(value);
        }

        return values;
    }

    public static Option<IReadOnlyList<T>> Sequence<T>(IEnumerable<Option<T>> source)
        => Traverse(source, option => option);
}
