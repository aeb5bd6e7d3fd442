/*
 * Validation is a reference type that keeps either a valid value or an array of invalid entries,
 * with IsValid deciding which one is meaningful. Map and FlatMap pass an Invalid on with its
 * entries and never call the selector. Apply and Traverse in the static Validation class look at
 * every input and join all the invalid entries in order. The internal IsValid, ValidValue and
 * InvalidEntries members let those helpers read either side without throwing. ToOption drops the
 * entries, OkOrElse folds them into one error, and ToResult wraps them all in a ValidationError.
 */
namespace FxKit;

/// <summary>
/// Either Valid with a value or Invalid with one or more entries. Unlike Result, combining two
/// invalid validations keeps the entries of both. Validations compare by value, entry by entry.
/// </summary>
public sealed class Validation<TValid, TInvalid> : IEquatable<Validation<TValid, TInvalid>>
{
    private readonly TValid _valid;
    /// <summary>
    /// Valid stores an empty array, so UnwrapInvalid, Equals and GetHashCode see zero entries for a
    /// valid value.
    /// </summary>
    private readonly TInvalid[] _invalid;

    /// <summary>
    /// Private, so Valid and Invalid are the only ways to build one, and IsValid always matches the
    /// field that carries meaning.
    /// </summary>
    private Validation(TValid valid, TInvalid[] invalid, bool isValid)
    {
        _valid = valid;
        _invalid = invalid;
        IsValid = isValid;
    }

    public static Validation<TValid, TInvalid> Valid(TValid value) => new(value, [], true);

    /// <summary>
    /// The entries land in a params array, so calling Invalid with no arguments still gives an
    /// Invalid, one with zero entries.
    /// </summary>
    public static Validation<TValid, TInvalid> Invalid(params TInvalid[] entries) => new(default!, entries, false);

    /// <summary>
    /// Internal so the static helpers can branch on the case without going through Unwrap, which
    /// throws.
    /// </summary>
    internal bool IsValid { get; }

    internal TValid ValidValue => _valid;

    internal IReadOnlyList<TInvalid> InvalidEntries => _invalid;

    public TValid Unwrap(string? exceptionMessage = null)
        => IsValid ? _valid : throw new InvalidOperationException(exceptionMessage);

    public TValid UnwrapOr(TValid fallback) => IsValid ? _valid : fallback;

    /// <summary>
    /// The invalid entries; none for a valid validation.
    /// </summary>
    public IEnumerable<TInvalid> UnwrapInvalid() => _invalid;

    public Validation<TNewValid, TInvalid> Map<TNewValid>(Func<TValid, TNewValid> selector)
        => FlatMap(valid => Validation<TNewValid, TInvalid>.Valid(selector(valid)));

    public Validation<TNewValid, TInvalid> Select<TNewValid>(Func<TValid, TNewValid> selector) => Map(selector);

    /// <summary>
    /// For an Invalid, the same entries array is passed to the new Validation, so the two share it.
    /// </summary>
    public Validation<TNewValid, TInvalid> FlatMap<TNewValid>(Func<TValid, Validation<TNewValid, TInvalid>> selector)
        => IsValid ? selector(_valid) : Validation<TNewValid, TInvalid>.Invalid(_invalid);

    public Task<Validation<TNewValid, TInvalid>> MapAsync<TNewValid>(Func<TValid, Task<TNewValid>> selector)
        => FlatMapAsync(async valid => Validation<TNewValid, TInvalid>.Valid(await selector(valid)));

    /// <summary>
    /// An Invalid gives an already completed task, and the selector is called only for a Valid.
    /// </summary>
    public Task<Validation<TNewValid, TInvalid>> FlatMapAsync<TNewValid>(
        Func<TValid, Task<Validation<TNewValid, TInvalid>>> selector)
        => IsValid ? selector(_valid) : Task.FromResult(Validation<TNewValid, TInvalid>.Invalid(_invalid));

    /// <summary>
    /// Each entry is mapped on its own and the order and count are kept; for example, entries [1,
    /// 2] with x =&gt; x * 10 give [10, 20].
    /// </summary>
    public Validation<TValid, TNewInvalid> MapInvalid<TNewInvalid>(Func<TInvalid, TNewInvalid> selector)
        => IsValid
            ? Validation<TValid, TNewInvalid>.Valid(_valid)
            : Validation<TValid, TNewInvalid>.Invalid(_invalid.Select(selector).ToArray());

    /// <summary>
    /// The selector gets all the invalid entries in one call.
    /// </summary>
    public async Task<Validation<TValid, TNewInvalid>> MapErrAsync<TNewInvalid>(
        Func<IEnumerable<TInvalid>, Task<IEnumerable<TNewInvalid>>> selector)
        => IsValid
            ? Validation<TValid, TNewInvalid>.Valid(_valid)
            : Validation<TValid, TNewInvalid>.Invalid((await selector(_invalid)).ToArray());

    /// <summary>
    /// The invalid entries are dropped here, and only a valid value comes through, as Some.
    /// </summary>
    public Option<TValid> ToOption() => IsValid ? new Option<TValid>(_valid) : default;

    /// <summary>
    /// Passes every entry to ValidationError, so Invalid(a, b) becomes an Err whose Errors is [a,
    /// b].
    /// </summary>
    public Result<TValid, ValidationError<TInvalid>> ToResult()
        => OkOrElse(invalid => new ValidationError<TInvalid>(invalid));

    /// <summary>
    /// The selector sees all the entries at once and folds them into one error; for example,
    /// joining [a, b] with + gives Err(a+b).
    /// </summary>
    public Result<TValid, TNewInvalid> OkOrElse<TNewInvalid>(Func<IReadOnlyList<TInvalid>, TNewInvalid> selector)
        => IsValid
            ? Result<TValid, TNewInvalid>.Ok(_valid)
            : Result<TValid, TNewInvalid>.Err(selector(_invalid));

    /// <summary>
    /// Compares the flag, the valid value with the default comparer, and the entries in order;
    /// every Invalid holds default for its valid value, so that part always matches between two
    /// Invalids.
    /// </summary>
    public bool Equals(Validation<TValid, TInvalid>? other)
        => other is not null
           && IsValid == other.IsValid
           && EqualityComparer<TValid>.Default.Equals(_valid, other._valid)
           && _invalid.SequenceEqual(other._invalid);

    public override bool Equals(object? obj) => Equals(obj as Validation<TValid, TInvalid>);

    /// <summary>
    /// Only the entry count is hashed, which stays consistent with Equals because equal Validations
    /// always have arrays of the same length.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(IsValid, _valid, _invalid.Length);

    /// <summary>
    /// Entries are joined with a comma and a space, so two entries a and b print as Invalid(a, b).
    /// </summary>
    public override string ToString() => IsValid ? $"Valid({_valid})" : $"Invalid({string.Join(", ", _invalid)})";
}

public static class Validation
{
    /// <summary>
    /// Valid only when both sides are; otherwise Invalid with the entries of the function side
    /// followed by those of the argument.
    /// </summary>
    public static Validation<TNewValid, TInvalid> Apply<TValid, TNewValid, TInvalid>(
        this Validation<Func<TValid, TNewValid>, TInvalid> source,
        Validation<TValid, TInvalid> arg)
        => source.IsValid && arg.IsValid
            ? Validation<TNewValid, TInvalid>.Valid(source.ValidValue(arg.ValidValue))
            : Validation<TNewValid, TInvalid>.Invalid([.. source.InvalidEntries, .. arg.InvalidEntries]);

    // The overloads below take the first argument and leave a function of the rest.
    public static Validation<Func<T2, R>, TInvalid> Apply<T1, T2, R, TInvalid>(
        this Validation<Func<T1, T2, R>, TInvalid> source, Validation<T1, TInvalid> arg)
        => source.Map(f => (Func<T1, Func<T2, R>>)(a => b => f(a, b))).Apply(arg);

    /// <summary>
    /// For example, a three-argument function goes through this overload, then the two-argument
    /// one, then the base Apply, so three Apply calls end in a Validation of R.
    /// </summary>
    public static Validation<Func<T2, T3, R>, TInvalid> Apply<T1, T2, T3, R, TInvalid>(
        this Validation<Func<T1, T2, T3, R>, TInvalid> source, Validation<T1, TInvalid> arg)
        => source.Map(f => (Func<T1, Func<T2, T3, R>>)(a => (b, c) => f(a, b, c))).Apply(arg);

    /// <summary>
    /// Map keeps the source's entries, and Apply puts them before the argument's, so across a chain
    /// the entries come out in argument order.
    /// </summary>
    public static Validation<Func<T2, T3, T4, T5, R>, TInvalid> Apply<T1, T2, T3, T4, T5, R, TInvalid>(
        this Validation<Func<T1, T2, T3, T4, T5, R>, TInvalid> source, Validation<T1, TInvalid> arg)
        => source.Map(f => (Func<T1, Func<T2, T3, T4, T5, R>>)(a => (b, c, d, e) => f(a, b, c, d, e))).Apply(arg);

    public static Validation<Func<T2, T3, T4, T5, T6, R>, TInvalid> Apply<T1, T2, T3, T4, T5, T6, R, TInvalid>(
        this Validation<Func<T1, T2, T3, T4, T5, T6, R>, TInvalid> source, Validation<T1, TInvalid> arg)
        => source.Map(f => (Func<T1, Func<T2, T3, T4, T5, T6, R>>)(a => (b, c, d, e, g) => f(a, b, c, d, e, g)))
            .Apply(arg);

    public static Validation<Func<T2, T3, T4, T5, T6, T7, R>, TInvalid> Apply<T1, T2, T3, T4, T5, T6, T7, R, TInvalid>(
        this Validation<Func<T1, T2, T3, T4, T5, T6, T7, R>, TInvalid> source, Validation<T1, TInvalid> arg)
        => source.Map(f => (Func<T1, Func<T2, T3, T4, T5, T6, T7, R>>)(a => (b, c, d, e, g, h) =>
            f(a, b, c, d, e, g, h))).Apply(arg);

    public static Validation<Func<T2, T3, T4, T5, T6, T7, T8, R>, TInvalid> Apply<T1, T2, T3, T4, T5, T6, T7, T8, R, TInvalid>(
        this Validation<Func<T1, T2, T3, T4, T5, T6, T7, T8, R>, TInvalid> source, Validation<T1, TInvalid> arg)
        => source.Map(f => (Func<T1, Func<T2, T3, T4, T5, T6, T7, T8, R>>)(a => (b, c, d, e, g, h, i) =>
            f(a, b, c, d, e, g, h, i))).Apply(arg);

    public static Validation<Func<T2, T3, T4, T5, T6, T7, T8, T9, R>, TInvalid> Apply<T1, T2, T3, T4, T5, T6, T7, T8, T9, R, TInvalid>(
        this Validation<Func<T1, T2, T3, T4, T5, T6, T7, T8, T9, R>, TInvalid> source, Validation<T1, TInvalid> arg)
        => source.Map(f => (Func<T1, Func<T2, T3, T4, T5, T6, T7, T8, T9, R>>)(a => (b, c, d, e, g, h, i, j) =>
            f(a, b, c, d, e, g, h, i, j))).Apply(arg);

    /// <summary>
    /// Runs the selector on every element and gathers the invalid entries of all of them.
    /// </summary>
    public static Validation<IReadOnlyList<TValid>, TInvalid> Traverse<T, TValid, TInvalid>(
        IEnumerable<T> source,
        Func<T, Validation<TValid, TInvalid>> selector)
    {
        // Both lists are filled in a single pass, and values is thrown away if any element is
        // invalid.
        var values = new List<TValid>();
        var invalid = new List<TInvalid>();
        // Tracked apart from invalid.Count, because an Invalid with zero entries must still make
        // the whole result Invalid.
        var allValid = true;
        // Select is lazy, so the selector runs on each element as the loop reaches it, and every
        // element is visited; for example, [1, -1, -2] gives Invalid(-1, -2).
        foreach (var validation in source.Select(selector))
        {
            allValid &= validation.IsValid;
            if (validation.IsValid) values.Add(validation.ValidValue);
            else invalid.AddRange(validation.InvalidEntries);
        }

        // With an empty source, allValid stays true and the result is Valid with an empty list.
        return allValid
            ? Validation<IReadOnlyList<TValid>, TInvalid>.Valid(values)
            : Validation<IReadOnlyList<TValid>, TInvalid>.Invalid([.. invalid]);
    }

    /// <summary>
    /// The identity selector means Validations that are already built are merged by the same rules
    /// as Traverse.
    /// </summary>
    public static Validation<IReadOnlyList<T>, E> Sequence<T, E>(IEnumerable<Validation<T, E>> source)
        => Traverse(source, validation => validation);
}
