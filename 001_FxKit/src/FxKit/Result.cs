/*
 * Result is a value type that holds an Ok value or an Err error, with a flag that picks which one
 * counts. Its methods branch on that flag. Map and MapErr go through FlatMap and FlatMapErr, and
 * the async forms go through Match, so an Err or an Ok passes along a chain untouched. The static
 * Result class builds list helpers on the internal TryGet, and its Traverse stops at the first
 * Err.
 */
namespace FxKit;

/// <summary>
/// Either Ok with a TOk value or Err with a TErr error. Results compare by value.
/// </summary>
public readonly record struct Result<TOk, TErr>
{
    private readonly TOk _ok;
    private readonly TErr _err;
    /// <summary>
    /// Only _isOk decides the case, and the unused field holds default, so default(Result) is an
    /// Err that holds default(TErr).
    /// </summary>
    private readonly bool _isOk;

    private Result(TOk ok, TErr err, bool isOk)
    {
        _ok = ok;
        _err = err;
        _isOk = isOk;
    }

    public static Result<TOk, TErr> Ok(TOk value) => new(value, default!, true);

    public static Result<TOk, TErr> Err(TErr error) => new(default!, error, false);

    /// <summary>
    /// Hands out both fields so Result.Traverse can branch once without a Match delegate; only the
    /// field that the return value picks is meaningful.
    /// </summary>
    internal bool TryGet(out TOk ok, out TErr err)
    {
        ok = _ok;
        err = _err;
        return _isOk;
    }

    public R Match<R>(Func<TOk, R> ok, Func<TErr, R> err) => _isOk ? ok(_ok) : err(_err);

    /// <summary>
    /// Both branches already return a Task, so the synchronous Match picks one and returns it
    /// unawaited; a selector that throws before it returns a task throws out of this call directly.
    /// </summary>
    public Task<R> MatchAsync<R>(Func<TOk, Task<R>> ok, Func<TErr, Task<R>> err) => Match(ok, err);

    public Result<TOk, TErr> Do(Action<TOk> callback)
    {
        if (_isOk) callback(_ok);
        // Returns the same Result so calls can be chained; the callback's side effect is its only
        // output.
        return this;
    }

    public Result<TOk, TErr> DoErr(Action<TErr> callback)
    {
        if (!_isOk) callback(_err);
        return this;
    }

    public async Task<Result<TOk, TErr>> DoAsync(Func<TOk, Task> callback)
    {
        if (_isOk) await callback(_ok);
        return this;
    }

    public async Task<Result<TOk, TErr>> DoErrAsync(Func<TErr, Task> callback)
    {
        if (!_isOk) await callback(_err);
        return this;
    }

    public TOk Unwrap(string exceptionMessage = "")
        => _isOk ? _ok : throw new InvalidOperationException(exceptionMessage);

    public TOk UnwrapOr(TOk fallback) => _isOk ? _ok : fallback;

    public TOk UnwrapOrElse(Func<TOk> fallbackFunction) => _isOk ? _ok : fallbackFunction();

    /// <summary>
    /// mapException runs only for an Err, and the exception it builds is thrown as it is, so its
    /// message comes through unchanged.
    /// </summary>
    public TOk UnwrapOrThrow(Func<TErr, Exception> mapException) => _isOk ? _ok : throw mapException(_err);

    /// <summary>
    /// The reverse of Unwrap: it throws for an Ok and returns the error for an Err.
    /// </summary>
    public TErr UnwrapErr(string? exceptionMessage = null)
        => _isOk ? throw new InvalidOperationException(exceptionMessage) : _err;

    /// <summary>
    /// Wraps the selector's value in Ok and reuses FlatMap, so an Err carries its error over and
    /// the selector is not called.
    /// </summary>
    public Result<TNewOk, TErr> Map<TNewOk>(Func<TOk, TNewOk> selector)
        => FlatMap(ok => Result<TNewOk, TErr>.Ok(selector(ok)));

    public Result<TNewOk, TErr> Select<TNewOk>(Func<TOk, TNewOk> selector) => Map(selector);

    /// <summary>
    /// The Err case builds a new Result with the same error, because the source has a different Ok
    /// type parameter and cannot be returned.
    /// </summary>
    public Result<TNewOk, TErr> FlatMap<TNewOk>(Func<TOk, Result<TNewOk, TErr>> selector)
        => _isOk ? selector(_ok) : Result<TNewOk, TErr>.Err(_err);

    public Result<TOk, TNewErr> MapErr<TNewErr>(Func<TErr, TNewErr> selector)
        => FlatMapErr(err => Result<TOk, TNewErr>.Err(selector(err)));

    public Result<TOk, TNewErr> FlatMapErr<TNewErr>(Func<TErr, Result<TOk, TNewErr>> selector)
        => _isOk ? Result<TOk, TNewErr>.Ok(_ok) : selector(_err);

    public Task<Result<TNewOk, TErr>> MapAsync<TNewOk>(Func<TOk, Task<TNewOk>> selector)
        => FlatMapAsync(async ok => Result<TNewOk, TErr>.Ok(await selector(ok)));

    /// <summary>
    /// An Err becomes an already completed task, so awaiting it never suspends; for an Ok the
    /// selector's own task is returned.
    /// </summary>
    public Task<Result<TNewOk, TErr>> FlatMapAsync<TNewOk>(Func<TOk, Task<Result<TNewOk, TErr>>> selector)
        => Match(selector, err => Task.FromResult(Result<TNewOk, TErr>.Err(err)));

    public Task<Result<TOk, TNewErr>> MapErrAsync<TNewErr>(Func<TErr, Task<TNewErr>> selector)
        => FlatMapErrAsync(async err => Result<TOk, TNewErr>.Err(await selector(err)));

    public Task<Result<TOk, TNewErr>> FlatMapErrAsync<TNewErr>(Func<TErr, Task<Result<TOk, TNewErr>>> selector)
        => Match(ok => Task.FromResult(Result<TOk, TNewErr>.Ok(ok)), selector);

    /// <summary>
    /// Wraps the given error in a factory; the caller has built the error value already, whatever
    /// the predicate says.
    /// </summary>
    public Result<TOk, TErr> Ensure(Func<TOk, bool> predicate, TErr error) => Ensure(predicate, () => error);

    /// <summary>
    /// The error is built only for an Ok value that fails the predicate.
    /// </summary>
    public Result<TOk, TErr> Ensure(Func<TOk, bool> predicate, Func<TErr> error)
        => !_isOk || predicate(_ok) ? this : Err(error());

    /// <summary>
    /// An Err becomes an Invalid with exactly one entry, and an Ok becomes Valid.
    /// </summary>
    public Validation<TOk, TErr> ToValidation()
        => Match(Validation<TOk, TErr>.Valid, err => Validation<TOk, TErr>.Invalid(err));

    public Option<TOk> ToOption() => _isOk ? new Option<TOk>(_ok) : default;

    public override string ToString() => _isOk ? $"Ok({_ok})" : $"Err({_err})";
}

public static class Result
{
    /// <summary>
    /// Returns whichever side is present; for example, Ok(3) and Err(3) both give 3.
    /// </summary>
    public static T UnwrapEither<T>(this Result<T, T> source) => source.Match(ok => ok, err => err);

    /// <summary>
    /// Stops at the first Err and returns it, without calling the selector for the elements after it.
    /// </summary>
    public static Result<IReadOnlyList<TOk>, TErr> Traverse<T, TOk, TErr>(
        IEnumerable<T> source,
        Func<T, Result<TOk, TErr>> selector)
    {
        // Ok values are collected in source order; an empty source skips the loop and gives Ok of
        // an empty list.
        var values = new List<TOk>();
        foreach (var item in source)
        {
            if (!selector(item).TryGet(out var ok, out var err))
            {
                // The first Err comes back with its error unchanged, and enumeration stops here,
                // so a lazy source is read only up to that item.
                return Result<IReadOnlyList<TOk>, TErr>.Err(err);
            }

            values.Add(ok);
        }

        return Result<IReadOnlyList<TOk>, TErr>.Ok(values);
    }

    /// <summary>
    /// The identity selector lets Traverse run over Results that are already built; for example,
    /// [Ok(1), Err(x), Err(y)] gives Err(x).
    /// </summary>
    public static Result<IReadOnlyList<TOk>, TErr> Sequence<TOk, TErr>(IEnumerable<Result<TOk, TErr>> source)
        => Traverse(source, result => result);
}
