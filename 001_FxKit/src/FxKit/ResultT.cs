/*
 * Lifts the operations of Result<TOk, TErr> so they can be called directly on a Result that sits
 * inside another container: Option, Validation (whose invalid type stays as the last generic
 * argument), Task, IEnumerable and IReadOnlyList. Every method has one shape: it calls the outer
 * container's Map with a lambda that runs the matching Result method on the inner value. The outer
 * container's shape is therefore kept and only the inner Result changes. For Task sources, the
 * asynchronous variants also flatten the nested task with Unwrap, while for the other containers
 * they return the container holding the tasks. The class holds no state, so calls can be chained
 * in any order.
 */
namespace FxKit;

using System.Collections.Generic;
using FxKit.Extensions;

/// <summary>
/// Each method name carries a T suffix, except Select. So source.MapT(f) reaches the Result inside,
/// while source.Map(f) on the same value still targets the outer container with a function over the
/// whole Result.
/// </summary>
public static class ResultT
{
    #region Do
    /// <summary>
    /// Runs the callback on the Ok value inside the Option and hands back an Option of whatever
    /// Result.Do returns, so the call can sit mid-chain for side effects. The callback is reached
    /// only when Option.Map invokes the lambda.
    /// </summary>
    public static Option<Result<TOk, TErr>> DoT<TOk, TErr>(
        this Option<Result<TOk, TErr>> source,
        Action<TOk> callback
    ) => source.Map(inner => inner.Do(callback));
    #endregion

    #region DoErr
    public static Option<Result<TOk, TErr>> DoErrT<TOk, TErr>(
        this Option<Result<TOk, TErr>> source,
        Action<TErr> callback
    ) => source.Map(inner => inner.DoErr(callback));
    #endregion

    #region DoAsync
    /// <summary>
    /// The result is Option&lt;Task&lt;Result&gt;&gt;. The task is created inside the Option and is
    /// not awaited here, so the caller must take it out of the Option and await it to see the
    /// callback finish or fail.
    /// </summary>
    public static Option<Task<Result<TOk, TErr>>> DoAsyncT<TOk, TErr>(
        this Option<Result<TOk, TErr>> source,
        Func<TOk, Task> callback
    ) => source.Map(inner => inner.DoAsync(callback));
    #endregion

    #region DoErrAsync
    public static Option<Task<Result<TOk, TErr>>> DoErrAsyncT<TOk, TErr>(
        this Option<Result<TOk, TErr>> source,
        Func<TErr, Task> callback
    ) => source.Map(inner => inner.DoErrAsync(callback));
    #endregion

    #region UnwrapEither
    /// <summary>
    /// Restricted to Result&lt;T, T&gt;, so a single T can come out whichever side holds the value,
    /// as Result.UnwrapEither's signature requires.
    /// </summary>
    public static Option<T> UnwrapEitherT<T>(this Option<Result<T, T>> source)
        => source.Map(inner => inner.UnwrapEither());
    #endregion

    #region Unwrap
    /// <summary>
    /// exceptionMessage is forwarded unchanged, with "" as the default here. Whatever Result.Unwrap
    /// does on an Err, including throwing, happens inside the Map lambda, and this method adds no
    /// catch around it.
    /// </summary>
    public static Option<TOk> UnwrapT<TOk, TErr>(
        this Option<Result<TOk, TErr>> source,
        string exceptionMessage = ""
    ) => source.Map(inner => inner.Unwrap(exceptionMessage));
    #endregion

    #region UnwrapOr
    /// <summary>
    /// The fallback is an ordinary argument, so the caller evaluates it before the call even when
    /// the inner Result is Ok. UnwrapOrElseT defers this work through a Func instead.
    /// </summary>
    public static Option<TOk> UnwrapOrT<TOk, TErr>(
        this Option<Result<TOk, TErr>> source,
        TOk fallback
    ) => source.Map(inner => inner.UnwrapOr(fallback));
    #endregion

    #region UnwrapOrThrow
    /// <summary>
    /// mapException receives the TErr and builds the Exception to raise. Any throw happens inside
    /// the Map lambda and is not caught here.
    /// </summary>
    public static Option<TOk> UnwrapOrThrowT<TOk, TErr>(
        this Option<Result<TOk, TErr>> source,
        Func<TErr, Exception> mapException
    ) => source.Map(inner => inner.UnwrapOrThrow(mapException));
    #endregion

    #region UnwrapOrElse
    /// <summary>
    /// fallbackFunction takes no argument, so unlike mapException it cannot see the error value. It
    /// can only supply a replacement TOk.
    /// </summary>
    public static Option<TOk> UnwrapOrElseT<TOk, TErr>(
        this Option<Result<TOk, TErr>> source,
        Func<TOk> fallbackFunction
    ) => source.Map(inner => inner.UnwrapOrElse(fallbackFunction));
    #endregion

    #region UnwrapErr
    /// <summary>
    /// The default message here is null, whereas UnwrapT defaults to "". Each is passed through
    /// untouched, so Result.UnwrapErr decides what a missing or empty message means.
    /// </summary>
    public static Option<TErr> UnwrapErrT<TOk, TErr>(
        this Option<Result<TOk, TErr>> source,
        string? exceptionMessage = null
    ) => source.Map(inner => inner.UnwrapErr(exceptionMessage));
    #endregion

    #region Match
    /// <summary>
    /// Both branches must return the same R, which collapses the Result into one value inside the
    /// Option. For example, Ok: v =&gt; 1, Err: e =&gt; 0 turns Option&lt;Result&lt;X, Y&gt;&gt;
    /// into Option&lt;int&gt;. The capitalised parameter names allow calls written as MatchT(Ok:
    /// ..., Err: ...).
    /// </summary>
    public static Option<R> MatchT<TOk, TErr, R>(
        this Option<Result<TOk, TErr>> source,
        Func<TOk, R> Ok,
        Func<TErr, R> Err
    ) => source.Map(inner => inner.Match(Ok, Err));
    #endregion

    #region MatchAsync
    /// <summary>
    /// Both branch functions return Task&lt;R&gt;, so the result is Option&lt;Task&lt;R&gt;&gt;.
    /// The chosen branch's task must be awaited by the caller after taking it out of the Option.
    /// </summary>
    public static Option<Task<R>> MatchAsyncT<TOk, TErr, R>(
        this Option<Result<TOk, TErr>> source,
        Func<TOk, Task<R>> Ok,
        Func<TErr, Task<R>> Err
    ) => source.Map(inner => inner.MatchAsync(Ok, Err));
    #endregion

    #region Map
    /// <summary>
    /// Only the Ok type changes and TErr is carried through. A selector here cannot turn an Ok into
    /// an Err; FlatMapT is the variant whose selector returns a whole Result.
    /// </summary>
    public static Option<Result<TNewOk, TErr>> MapT<TOk, TErr, TNewOk>(
        this Option<Result<TOk, TErr>> source,
        Func<TOk, TNewOk> selector
    ) => source.Map(inner => inner.Map(selector));
    #endregion

    #region MapAsync
    public static Option<Task<Result<TNewOk, TErr>>> MapAsyncT<TOk, TErr, TNewOk>(
        this Option<Result<TOk, TErr>> source,
        Func<TOk, Task<TNewOk>> selector
    ) => source.Map(inner => inner.MapAsync(selector));
    #endregion

    #region MapErr
    /// <summary>
    /// Mirrors MapT on the error side: TOk is fixed and the error type becomes TNewErr.
    /// </summary>
    public static Option<Result<TOk, TNewErr>> MapErrT<TOk, TErr, TNewErr>(
        this Option<Result<TOk, TErr>> source,
        Func<TErr, TNewErr> selector
    ) => source.Map(inner => inner.MapErr(selector));
    #endregion

    #region MapErrAsync
    public static Option<Task<Result<TOk, TNewErr>>> MapErrAsyncT<TOk, TErr, TNewErr>(
        this Option<Result<TOk, TErr>> source,
        Func<TErr, Task<TNewErr>> selector
    ) => source.Map(inner => inner.MapErrAsync(selector));
    #endregion

    #region Select
    /// <summary>
    /// Delegates to Result.Select rather than Result.Map and uses the method name that C# query
    /// syntax looks for when it translates a select clause. This is why it has no T suffix.
    /// </summary>
    public static Option<Result<TNewOk, TErr>> Select<TOk, TErr, TNewOk>(
        this Option<Result<TOk, TErr>> source,
        Func<TOk, TNewOk> selector
    ) => source.Map(inner => inner.Select(selector));
    #endregion

    #region FlatMap
    /// <summary>
    /// The selector returns a full Result, so an Ok can become an Err. The error type must stay
    /// TErr on both sides. Only the inner Result is chained; the outer Option layer stays as it is.
    /// </summary>
    public static Option<Result<TNewOk, TErr>> FlatMapT<TOk, TErr, TNewOk>(
        this Option<Result<TOk, TErr>> source,
        Func<TOk, Result<TNewOk, TErr>> selector
    ) => source.Map(inner => inner.FlatMap(selector));
    #endregion

    #region FlatMapAsync
    /// <summary>
    /// Returns Option&lt;Task&lt;Result&gt;&gt; without flattening, so the chained asynchronous
    /// step runs only once the caller awaits the task inside the Option.
    /// </summary>
    public static Option<Task<Result<TNewOk, TErr>>> FlatMapAsyncT<TOk, TErr, TNewOk>(
        this Option<Result<TOk, TErr>> source,
        Func<TOk, Task<Result<TNewOk, TErr>>> selector
    ) => source.Map(inner => inner.FlatMapAsync(selector));
    #endregion

    #region FlatMapErr
    /// <summary>
    /// The selector runs on the error side and may return an Ok to recover, or an Err of a new
    /// type. TOk must match, because a recovered value has to fit the existing Ok type.
    /// </summary>
    public static Option<Result<TOk, TNewErr>> FlatMapErrT<TOk, TErr, TNewErr>(
        this Option<Result<TOk, TErr>> source,
        Func<TErr, Result<TOk, TNewErr>> selector
    ) => source.Map(inner => inner.FlatMapErr(selector));
    #endregion

    #region FlatMapErrAsync
    public static Option<Task<Result<TOk, TNewErr>>> FlatMapErrAsyncT<TOk, TErr, TNewErr>(
        this Option<Result<TOk, TErr>> source,
        Func<TErr, Task<Result<TOk, TNewErr>>> selector
    ) => source.Map(inner => inner.FlatMapErrAsync(selector));
    #endregion
    
    #region Ensure
    /// <summary>
    /// The predicate is checked against the Ok value through Result.Ensure. The error value is
    /// built by the caller before the call, even when the predicate passes or the Option holds
    /// nothing.
    /// </summary>
    public static Option<Result<TOk, TErr>> EnsureT<TOk, TErr>(
        this Option<Result<TOk, TErr>> source,
        Func<TOk, bool> predicate,
        TErr error
    ) => source.Map(inner => inner.Ensure(predicate, error));

    /// <summary>
    /// Same check, but the error is passed as a factory, so building it is left to Result.Ensure
    /// instead of being done at the call site.
    /// </summary>
    public static Option<Result<TOk, TErr>> EnsureT<TOk, TErr>(
        this Option<Result<TOk, TErr>> source,
        Func<TOk, bool> predicate,
        Func<TErr> error
    ) => source.Map(inner => inner.Ensure(predicate, error));
    #endregion

    #region ToValidation
    /// <summary>
    /// Converts only the inner Result, giving Option&lt;Validation&lt;T, E&gt;&gt;. The Option
    /// layer is neither removed nor merged with the Validation.
    /// </summary>
    public static Option<Validation<T, E>> ToValidationT<T, E>(
        this Option<Result<T, E>> source
    ) => source.Map(inner => inner.ToValidation());
    #endregion

    #region ToOption
    /// <summary>
    /// The result is Option&lt;Option&lt;T&gt;&gt;. The two Option layers are not merged, so
    /// callers that need one layer must flatten it themselves.
    /// </summary>
    public static Option<Option<T>> ToOptionT<T, E>(
        this Option<Result<T, E>> source
    ) => source.Map(inner => inner.ToOption());
    #endregion

    #region Do
    /// <summary>
    /// The same operations start here for Validation&lt;Result, TInvalid&gt;. TInvalid appears
    /// unchanged in every signature below, so only the value that Validation.Map hands to the
    /// lambda is transformed.
    /// </summary>
    public static Validation<Result<TOk, TErr>, TInvalid> DoT<TOk, TErr, TInvalid>(
        this Validation<Result<TOk, TErr>, TInvalid> source,
        Action<TOk> callback
    ) => source.Map(inner => inner.Do(callback));
    #endregion

    #region DoErr
    public static Validation<Result<TOk, TErr>, TInvalid> DoErrT<TOk, TErr, TInvalid>(
        this Validation<Result<TOk, TErr>, TInvalid> source,
        Action<TErr> callback
    ) => source.Map(inner => inner.DoErr(callback));
    #endregion

    #region DoAsync
    /// <summary>
    /// Returns Validation&lt;Task&lt;Result&gt;, TInvalid&gt;. The task is not awaited or
    /// flattened, so the caller must reach into the Validation to await it.
    /// </summary>
    public static Validation<Task<Result<TOk, TErr>>, TInvalid> DoAsyncT<TOk, TErr, TInvalid>(
        this Validation<Result<TOk, TErr>, TInvalid> source,
        Func<TOk, Task> callback
    ) => source.Map(inner => inner.DoAsync(callback));
    #endregion

    #region DoErrAsync
    public static Validation<Task<Result<TOk, TErr>>, TInvalid> DoErrAsyncT<TOk, TErr, TInvalid>(
        this Validation<Result<TOk, TErr>, TInvalid> source,
        Func<TErr, Task> callback
    ) => source.Map(inner => inner.DoErrAsync(callback));
    #endregion

    #region UnwrapEither
    /// <summary>
    /// Requires both Result sides to share T so that a Validation&lt;T, TInvalid&gt; can be
    /// produced.
    /// </summary>
    public static Validation<T, TInvalid> UnwrapEitherT<T, TInvalid>(
        this Validation<Result<T, T>, TInvalid> source
    ) => source.Map(inner => inner.UnwrapEither());
    #endregion

    #region Unwrap
    /// <summary>
    /// The TErr side does not become a Validation failure. The conversion to TOk is left entirely
    /// to Result.Unwrap, so an inner Err and an outer invalid state stay two separate paths.
    /// </summary>
    public static Validation<TOk, TInvalid> UnwrapT<TOk, TErr, TInvalid>(
        this Validation<Result<TOk, TErr>, TInvalid> source,
        string exceptionMessage = ""
    ) => source.Map(inner => inner.Unwrap(exceptionMessage));
    #endregion

    #region UnwrapOr
    /// <summary>
    /// As with the Option form, the fallback is evaluated by the caller before the call, whatever
    /// state the Validation is in.
    /// </summary>
    public static Validation<TOk, TInvalid> UnwrapOrT<TOk, TErr, TInvalid>(
        this Validation<Result<TOk, TErr>, TInvalid> source,
        TOk fallback
    ) => source.Map(inner => inner.UnwrapOr(fallback));
    #endregion

    #region UnwrapOrThrow
    public static Validation<TOk, TInvalid> UnwrapOrThrowT<TOk, TErr, TInvalid>(
        this Validation<Result<TOk, TErr>, TInvalid> source,
        Func<TErr, Exception> mapException
    ) => source.Map(inner => inner.UnwrapOrThrow(mapException));
    #endregion

    #region UnwrapOrElse
    public static Validation<TOk, TInvalid> UnwrapOrElseT<TOk, TErr, TInvalid>(
        this Validation<Result<TOk, TErr>, TInvalid> source,
        Func<TOk> fallbackFunction
    ) => source.Map(inner => inner.UnwrapOrElse(fallbackFunction));
    #endregion

    #region UnwrapErr
    public static Validation<TErr, TInvalid> UnwrapErrT<TOk, TErr, TInvalid>(
        this Validation<Result<TOk, TErr>, TInvalid> source,
        string? exceptionMessage = null
    ) => source.Map(inner => inner.UnwrapErr(exceptionMessage));
    #endregion

    #region Match
    /// <summary>
    /// The generic arguments are ordered TOk, TErr, R, TInvalid, so explicit type arguments must
    /// put R before TInvalid. This differs from the Option form, which has no fourth argument.
    /// </summary>
    public static Validation<R, TInvalid> MatchT<TOk, TErr, R, TInvalid>(
        this Validation<Result<TOk, TErr>, TInvalid> source,
        Func<TOk, R> Ok,
        Func<TErr, R> Err
    ) => source.Map(inner => inner.Match(Ok, Err));
    #endregion

    #region MatchAsync
    public static Validation<Task<R>, TInvalid> MatchAsyncT<TOk, TErr, R, TInvalid>(
        this Validation<Result<TOk, TErr>, TInvalid> source,
        Func<TOk, Task<R>> Ok,
        Func<TErr, Task<R>> Err
    ) => source.Map(inner => inner.MatchAsync(Ok, Err));
    #endregion

    #region Map
    /// <summary>
    /// Maps the Ok value of the inner Result; both TErr and TInvalid pass through unchanged.
    /// </summary>
    public static Validation<Result<TNewOk, TErr>, TInvalid> MapT<TOk, TErr, TNewOk, TInvalid>(
        this Validation<Result<TOk, TErr>, TInvalid> source,
        Func<TOk, TNewOk> selector
    ) => source.Map(inner => inner.Map(selector));
    #endregion

    #region MapAsync
    /// <summary>
    /// Produces Validation&lt;Task&lt;Result&lt;TNewOk, TErr&gt;&gt;, TInvalid&gt;. The selector's
    /// task is created inside the mapping and awaited by no one here.
    /// </summary>
    public static Validation<Task<Result<TNewOk, TErr>>, TInvalid> MapAsyncT<TOk, TErr, TNewOk, TInvalid>(
        this Validation<Result<TOk, TErr>, TInvalid> source,
        Func<TOk, Task<TNewOk>> selector
    ) => source.Map(inner => inner.MapAsync(selector));
    #endregion

    #region MapErr
    public static Validation<Result<TOk, TNewErr>, TInvalid> MapErrT<TOk, TErr, TNewErr, TInvalid>(
        this Validation<Result<TOk, TErr>, TInvalid> source,
        Func<TErr, TNewErr> selector
    ) => source.Map(inner => inner.MapErr(selector));
    #endregion

    #region MapErrAsync
    public static Validation<Task<Result<TOk, TNewErr>>, TInvalid> MapErrAsyncT<TOk, TErr, TNewErr, TInvalid>(
        this Validation<Result<TOk, TErr>, TInvalid> source,
        Func<TErr, Task<TNewErr>> selector
    ) => source.Map(inner => inner.MapErrAsync(selector));
    #endregion

    #region Select
    /// <summary>
    /// Query-syntax entry point for Validation&lt;Result, TInvalid&gt;. It delegates to
    /// Result.Select on the inner value.
    /// </summary>
    public static Validation<Result<TNewOk, TErr>, TInvalid> Select<TOk, TErr, TNewOk, TInvalid>(
        this Validation<Result<TOk, TErr>, TInvalid> source,
        Func<TOk, TNewOk> selector
    ) => source.Map(inner => inner.Select(selector));
    #endregion

    #region FlatMap
    /// <summary>
    /// A selector that returns Err makes the inner Result an Err but does not make the Validation
    /// invalid. The two failure channels stay independent.
    /// </summary>
    public static Validation<Result<TNewOk, TErr>, TInvalid> FlatMapT<TOk, TErr, TNewOk, TInvalid>(
        this Validation<Result<TOk, TErr>, TInvalid> source,
        Func<TOk, Result<TNewOk, TErr>> selector
    ) => source.Map(inner => inner.FlatMap(selector));
    #endregion

    #region FlatMapAsync
    public static Validation<Task<Result<TNewOk, TErr>>, TInvalid> FlatMapAsyncT<TOk, TErr, TNewOk, TInvalid>(
        this Validation<Result<TOk, TErr>, TInvalid> source,
        Func<TOk, Task<Result<TNewOk, TErr>>> selector
    ) => source.Map(inner => inner.FlatMapAsync(selector));
    #endregion

    #region FlatMapErr
    /// <summary>
    /// Recovery or error retyping on the inner Result. The Validation's invalid type is unaffected.
    /// </summary>
    public static Validation<Result<TOk, TNewErr>, TInvalid> FlatMapErrT<TOk, TErr, TNewErr, TInvalid>(
        this Validation<Result<TOk, TErr>, TInvalid> source,
        Func<TErr, Result<TOk, TNewErr>> selector
    ) => source.Map(inner => inner.FlatMapErr(selector));
    #endregion

    #region FlatMapErrAsync
    public static Validation<Task<Result<TOk, TNewErr>>, TInvalid> FlatMapErrAsyncT<TOk, TErr, TNewErr, TInvalid>(
        this Validation<Result<TOk, TErr>, TInvalid> source,
        Func<TErr, Task<Result<TOk, TNewErr>>> selector
    ) => source.Map(inner => inner.FlatMapErrAsync(selector));
    #endregion
    
    #region Ensure
    /// <summary>
    /// The error value is evaluated by the caller up front, as in the Option form.
    /// </summary>
    public static Validation<Result<TOk, TErr>, TInvalid> EnsureT<TOk, TErr, TInvalid>(
        this Validation<Result<TOk, TErr>, TInvalid> source,
        Func<TOk, bool> predicate,
        TErr error
    ) => source.Map(inner => inner.Ensure(predicate, error));

    /// <summary>
    /// Factory form of the error, so its construction is left to Result.Ensure.
    /// </summary>
    public static Validation<Result<TOk, TErr>, TInvalid> EnsureT<TOk, TErr, TInvalid>(
        this Validation<Result<TOk, TErr>, TInvalid> source,
        Func<TOk, bool> predicate,
        Func<TErr> error
    ) => source.Map(inner => inner.Ensure(predicate, error));
    #endregion

    #region ToValidation
    /// <summary>
    /// Produces a Validation nested in a Validation. The inner failure type E and the outer
    /// TInvalid are kept apart rather than combined.
    /// </summary>
    public static Validation<Validation<T, E>, TInvalid> ToValidationT<T, E, TInvalid>(
        this Validation<Result<T, E>, TInvalid> source
    ) => source.Map(inner => inner.ToValidation());
    #endregion

    #region ToOption
    /// <summary>
    /// Yields Validation&lt;Option&lt;T&gt;, TInvalid&gt;. What becomes of the Err side is decided
    /// by Result.ToOption.
    /// </summary>
    public static Validation<Option<T>, TInvalid> ToOptionT<T, E, TInvalid>(
        this Validation<Result<T, E>, TInvalid> source
    ) => source.Map(inner => inner.ToOption());
    #endregion

    #region Do
    /// <summary>
    /// The same operations start here for Task&lt;Result&gt;. Task.Map applies the lambda to the
    /// source task's result, and the Result is reached only through it. The returned task carries
    /// the Result produced by Result.Do.
    /// </summary>
    public static Task<Result<TOk, TErr>> DoT<TOk, TErr>(
        this Task<Result<TOk, TErr>> source,
        Action<TOk> callback
    ) => source.Map(inner => inner.Do(callback));
    #endregion

    #region DoErr
    public static Task<Result<TOk, TErr>> DoErrT<TOk, TErr>(
        this Task<Result<TOk, TErr>> source,
        Action<TErr> callback
    ) => source.Map(inner => inner.DoErr(callback));
    #endregion

    #region DoAsync
    /// <summary>
    /// Task.Map here yields Task&lt;Task&lt;Result&gt;&gt;, and TaskExtensions.Unwrap turns that
    /// into one proxy task that completes when the inner task does. Awaiting the returned task
    /// therefore also waits for the callback's task. Without Unwrap the return type would not
    /// match.
    /// </summary>
    public static Task<Result<TOk, TErr>> DoAsyncT<TOk, TErr>(
        this Task<Result<TOk, TErr>> source,
        Func<TOk, Task> callback
    ) => source.Map(inner => inner.DoAsync(callback)).Unwrap();
    #endregion

    #region DoErrAsync
    /// <summary>
    /// Flattened with Unwrap for the same reason as DoAsyncT, so awaiting the result also waits for
    /// the error callback's task.
    /// </summary>
    public static Task<Result<TOk, TErr>> DoErrAsyncT<TOk, TErr>(
        this Task<Result<TOk, TErr>> source,
        Func<TErr, Task> callback
    ) => source.Map(inner => inner.DoErrAsync(callback)).Unwrap();
    #endregion

    #region UnwrapEither
    /// <summary>
    /// Restricted to Result&lt;T, T&gt;; the extracted value arrives as a Task&lt;T&gt;.
    /// </summary>
    public static Task<T> UnwrapEitherT<T>(this Task<Result<T, T>> source)
        => source.Map(inner => inner.UnwrapEither());
    #endregion

    #region Unwrap
    /// <summary>
    /// No Unwrap call is needed because Result.Unwrap returns TOk synchronously. The Unwrap on
    /// Result is a different method from the Task Unwrap used by the asynchronous members of this
    /// section.
    /// </summary>
    public static Task<TOk> UnwrapT<TOk, TErr>(
        this Task<Result<TOk, TErr>> source,
        string exceptionMessage = ""
    ) => source.Map(inner => inner.Unwrap(exceptionMessage));
    #endregion

    #region UnwrapOr
    /// <summary>
    /// The fallback is evaluated when this method is called, before the source task completes.
    /// </summary>
    public static Task<TOk> UnwrapOrT<TOk, TErr>(
        this Task<Result<TOk, TErr>> source,
        TOk fallback
    ) => source.Map(inner => inner.UnwrapOr(fallback));
    #endregion

    #region UnwrapOrThrow
    public static Task<TOk> UnwrapOrThrowT<TOk, TErr>(
        this Task<Result<TOk, TErr>> source,
        Func<TErr, Exception> mapException
    ) => source.Map(inner => inner.UnwrapOrThrow(mapException));
    #endregion

    #region UnwrapOrElse
    public static Task<TOk> UnwrapOrElseT<TOk, TErr>(
        this Task<Result<TOk, TErr>> source,
        Func<TOk> fallbackFunction
    ) => source.Map(inner => inner.UnwrapOrElse(fallbackFunction));
    #endregion

    #region UnwrapErr
    public static Task<TErr> UnwrapErrT<TOk, TErr>(
        this Task<Result<TOk, TErr>> source,
        string? exceptionMessage = null
    ) => source.Map(inner => inner.UnwrapErr(exceptionMessage));
    #endregion

    #region Match
    /// <summary>
    /// Both branches are synchronous, so the single Task produced by Task.Map is returned as is.
    /// </summary>
    public static Task<R> MatchT<TOk, TErr, R>(
        this Task<Result<TOk, TErr>> source,
        Func<TOk, R> Ok,
        Func<TErr, R> Err
    ) => source.Map(inner => inner.Match(Ok, Err));
    #endregion

    #region MatchAsync
    /// <summary>
    /// Both branches return Task&lt;R&gt;, so Task.Map gives Task&lt;Task&lt;R&gt;&gt;, and Unwrap
    /// flattens it into one Task&lt;R&gt; that finishes when the chosen branch's task finishes.
    /// </summary>
    public static Task<R> MatchAsyncT<TOk, TErr, R>(
        this Task<Result<TOk, TErr>> source,
        Func<TOk, Task<R>> Ok,
        Func<TErr, Task<R>> Err
    ) => source.Map(inner => inner.MatchAsync(Ok, Err)).Unwrap();
    #endregion

    #region Map
    /// <summary>
    /// Synchronous selector, so no flattening step is needed.
    /// </summary>
    public static Task<Result<TNewOk, TErr>> MapT<TOk, TErr, TNewOk>(
        this Task<Result<TOk, TErr>> source,
        Func<TOk, TNewOk> selector
    ) => source.Map(inner => inner.Map(selector));
    #endregion

    #region MapAsync
    /// <summary>
    /// The selector's Task&lt;TNewOk&gt; ends up nested; Unwrap flattens it so the caller awaits a
    /// single task.
    /// </summary>
    public static Task<Result<TNewOk, TErr>> MapAsyncT<TOk, TErr, TNewOk>(
        this Task<Result<TOk, TErr>> source,
        Func<TOk, Task<TNewOk>> selector
    ) => source.Map(inner => inner.MapAsync(selector)).Unwrap();
    #endregion

    #region MapErr
    public static Task<Result<TOk, TNewErr>> MapErrT<TOk, TErr, TNewErr>(
        this Task<Result<TOk, TErr>> source,
        Func<TErr, TNewErr> selector
    ) => source.Map(inner => inner.MapErr(selector));
    #endregion

    #region MapErrAsync
    public static Task<Result<TOk, TNewErr>> MapErrAsyncT<TOk, TErr, TNewErr>(
        this Task<Result<TOk, TErr>> source,
        Func<TErr, Task<TNewErr>> selector
    ) => source.Map(inner => inner.MapErrAsync(selector)).Unwrap();
    #endregion

    #region Select
    /// <summary>
    /// Named Select so that a select clause in query syntax over a Task&lt;Result&gt; can bind to
    /// it.
    /// </summary>
    public static Task<Result<TNewOk, TErr>> Select<TOk, TErr, TNewOk>(
        this Task<Result<TOk, TErr>> source,
        Func<TOk, TNewOk> selector
    ) => source.Map(inner => inner.Select(selector));
    #endregion

    #region FlatMap
    /// <summary>
    /// The selector returns a Result directly, so Task.Map already gives Task&lt;Result&lt;TNewOk,
    /// TErr&gt;&gt; with nothing to flatten.
    /// </summary>
    public static Task<Result<TNewOk, TErr>> FlatMapT<TOk, TErr, TNewOk>(
        this Task<Result<TOk, TErr>> source,
        Func<TOk, Result<TNewOk, TErr>> selector
    ) => source.Map(inner => inner.FlatMap(selector));
    #endregion

    #region FlatMapAsync
    /// <summary>
    /// The selector returns Task&lt;Result&gt;, which Task.Map nests; Unwrap removes the extra Task
    /// layer.
    /// </summary>
    public static Task<Result<TNewOk, TErr>> FlatMapAsyncT<TOk, TErr, TNewOk>(
        this Task<Result<TOk, TErr>> source,
        Func<TOk, Task<Result<TNewOk, TErr>>> selector
    ) => source.Map(inner => inner.FlatMapAsync(selector)).Unwrap();
    #endregion

    #region FlatMapErr
    public static Task<Result<TOk, TNewErr>> FlatMapErrT<TOk, TErr, TNewErr>(
        this Task<Result<TOk, TErr>> source,
        Func<TErr, Result<TOk, TNewErr>> selector
    ) => source.Map(inner => inner.FlatMapErr(selector));
    #endregion

    #region FlatMapErrAsync
    /// <summary>
    /// Asynchronous error-side chaining. It is flattened with Unwrap in the same way as
    /// FlatMapAsyncT.
    /// </summary>
    public static Task<Result<TOk, TNewErr>> FlatMapErrAsyncT<TOk, TErr, TNewErr>(
        this Task<Result<TOk, TErr>> source,
        Func<TErr, Task<Result<TOk, TNewErr>>> selector
    ) => source.Map(inner => inner.FlatMapErrAsync(selector)).Unwrap();
    #endregion
    
    #region Ensure
    /// <summary>
    /// The predicate runs on the Ok value once the source task's result reaches the Map lambda. The
    /// error argument is evaluated at call time.
    /// </summary>
    public static Task<Result<TOk, TErr>> EnsureT<TOk, TErr>(
        this Task<Result<TOk, TErr>> source,
        Func<TOk, bool> predicate,
        TErr error
    ) => source.Map(inner => inner.Ensure(predicate, error));

    /// <summary>
    /// Factory overload, so the error is not built at the call site.
    /// </summary>
    public static Task<Result<TOk, TErr>> EnsureT<TOk, TErr>(
        this Task<Result<TOk, TErr>> source,
        Func<TOk, bool> predicate,
        Func<TErr> error
    ) => source.Map(inner => inner.Ensure(predicate, error));
    #endregion

    #region ToValidation
    /// <summary>
    /// Converts the Result inside the task; the Task layer remains.
    /// </summary>
    public static Task<Validation<T, E>> ToValidationT<T, E>(
        this Task<Result<T, E>> source
    ) => source.Map(inner => inner.ToValidation());
    #endregion

    #region ToOption
    public static Task<Option<T>> ToOptionT<T, E>(
        this Task<Result<T, E>> source
    ) => source.Map(inner => inner.ToOption());
    #endregion

    #region Do
    /// <summary>
    /// The same operations start here for IEnumerable&lt;Result&gt;. The callback runs whenever
    /// IEnumerable Map invokes the lambda. If that Map is deferred, side effects happen on
    /// enumeration and can repeat on each re-enumeration.
    /// </summary>
    public static IEnumerable<Result<TOk, TErr>> DoT<TOk, TErr>(
        this IEnumerable<Result<TOk, TErr>> source,
        Action<TOk> callback
    ) => source.Map(inner => inner.Do(callback));
    #endregion

    #region DoErr
    public static IEnumerable<Result<TOk, TErr>> DoErrT<TOk, TErr>(
        this IEnumerable<Result<TOk, TErr>> source,
        Action<TErr> callback
    ) => source.Map(inner => inner.DoErr(callback));
    #endregion

    #region DoAsync
    /// <summary>
    /// Returns a sequence of tasks, none awaited here. Waiting for all of them needs something like
    /// Task.WhenAll over the result.
    /// </summary>
    public static IEnumerable<Task<Result<TOk, TErr>>> DoAsyncT<TOk, TErr>(
        this IEnumerable<Result<TOk, TErr>> source,
        Func<TOk, Task> callback
    ) => source.Map(inner => inner.DoAsync(callback));
    #endregion

    #region DoErrAsync
    public static IEnumerable<Task<Result<TOk, TErr>>> DoErrAsyncT<TOk, TErr>(
        this IEnumerable<Result<TOk, TErr>> source,
        Func<TErr, Task> callback
    ) => source.Map(inner => inner.DoErrAsync(callback));
    #endregion

    #region UnwrapEither
    public static IEnumerable<T> UnwrapEitherT<T>(this IEnumerable<Result<T, T>> source)
        => source.Map(inner => inner.UnwrapEither());
    #endregion

    #region Unwrap
    /// <summary>
    /// Each element is unwrapped on its own. Any throw from Result.Unwrap for an Err element
    /// happens when that element passes through the Map lambda.
    /// </summary>
    public static IEnumerable<TOk> UnwrapT<TOk, TErr>(
        this IEnumerable<Result<TOk, TErr>> source,
        string exceptionMessage = ""
    ) => source.Map(inner => inner.Unwrap(exceptionMessage));
    #endregion

    #region UnwrapOr
    public static IEnumerable<TOk> UnwrapOrT<TOk, TErr>(
        this IEnumerable<Result<TOk, TErr>> source,
        TOk fallback
    ) => source.Map(inner => inner.UnwrapOr(fallback));
    #endregion

    #region UnwrapOrThrow
    public static IEnumerable<TOk> UnwrapOrThrowT<TOk, TErr>(
        this IEnumerable<Result<TOk, TErr>> source,
        Func<TErr, Exception> mapException
    ) => source.Map(inner => inner.UnwrapOrThrow(mapException));
    #endregion

    #region UnwrapOrElse
    public static IEnumerable<TOk> UnwrapOrElseT<TOk, TErr>(
        this IEnumerable<Result<TOk, TErr>> source,
        Func<TOk> fallbackFunction
    ) => source.Map(inner => inner.UnwrapOrElse(fallbackFunction));
    #endregion

    #region UnwrapErr
    public static IEnumerable<TErr> UnwrapErrT<TOk, TErr>(
        this IEnumerable<Result<TOk, TErr>> source,
        string? exceptionMessage = null
    ) => source.Map(inner => inner.UnwrapErr(exceptionMessage));
    #endregion

    #region Match
    /// <summary>
    /// Collapses each element to an R independently, so a mix of Ok and Err elements yields one R
    /// per element.
    /// </summary>
    public static IEnumerable<R> MatchT<TOk, TErr, R>(
        this IEnumerable<Result<TOk, TErr>> source,
        Func<TOk, R> Ok,
        Func<TErr, R> Err
    ) => source.Map(inner => inner.Match(Ok, Err));
    #endregion

    #region MatchAsync
    public static IEnumerable<Task<R>> MatchAsyncT<TOk, TErr, R>(
        this IEnumerable<Result<TOk, TErr>> source,
        Func<TOk, Task<R>> Ok,
        Func<TErr, Task<R>> Err
    ) => source.Map(inner => inner.MatchAsync(Ok, Err));
    #endregion

    #region Map
    public static IEnumerable<Result<TNewOk, TErr>> MapT<TOk, TErr, TNewOk>(
        this IEnumerable<Result<TOk, TErr>> source,
        Func<TOk, TNewOk> selector
    ) => source.Map(inner => inner.Map(selector));
    #endregion

    #region MapAsync
    public static IEnumerable<Task<Result<TNewOk, TErr>>> MapAsyncT<TOk, TErr, TNewOk>(
        this IEnumerable<Result<TOk, TErr>> source,
        Func<TOk, Task<TNewOk>> selector
    ) => source.Map(inner => inner.MapAsync(selector));
    #endregion

    #region MapErr
    public static IEnumerable<Result<TOk, TNewErr>> MapErrT<TOk, TErr, TNewErr>(
        this IEnumerable<Result<TOk, TErr>> source,
        Func<TErr, TNewErr> selector
    ) => source.Map(inner => inner.MapErr(selector));
    #endregion

    #region MapErrAsync
    public static IEnumerable<Task<Result<TOk, TNewErr>>> MapErrAsyncT<TOk, TErr, TNewErr>(
        this IEnumerable<Result<TOk, TErr>> source,
        Func<TErr, Task<TNewErr>> selector
    ) => source.Map(inner => inner.MapErrAsync(selector));
    #endregion

    #region Select
    /// <summary>
    /// Query-syntax entry point for sequences of Results, applied per element.
    /// </summary>
    public static IEnumerable<Result<TNewOk, TErr>> Select<TOk, TErr, TNewOk>(
        this IEnumerable<Result<TOk, TErr>> source,
        Func<TOk, TNewOk> selector
    ) => source.Map(inner => inner.Select(selector));
    #endregion

    #region FlatMap
    /// <summary>
    /// An element's selector may turn that element into an Err. Other elements are not affected,
    /// and the sequence is not shortened.
    /// </summary>
    public static IEnumerable<Result<TNewOk, TErr>> FlatMapT<TOk, TErr, TNewOk>(
        this IEnumerable<Result<TOk, TErr>> source,
        Func<TOk, Result<TNewOk, TErr>> selector
    ) => source.Map(inner => inner.FlatMap(selector));
    #endregion

    #region FlatMapAsync
    public static IEnumerable<Task<Result<TNewOk, TErr>>> FlatMapAsyncT<TOk, TErr, TNewOk>(
        this IEnumerable<Result<TOk, TErr>> source,
        Func<TOk, Task<Result<TNewOk, TErr>>> selector
    ) => source.Map(inner => inner.FlatMapAsync(selector));
    #endregion

    #region FlatMapErr
    public static IEnumerable<Result<TOk, TNewErr>> FlatMapErrT<TOk, TErr, TNewErr>(
        this IEnumerable<Result<TOk, TErr>> source,
        Func<TErr, Result<TOk, TNewErr>> selector
    ) => source.Map(inner => inner.FlatMapErr(selector));
    #endregion

    #region FlatMapErrAsync
    public static IEnumerable<Task<Result<TOk, TNewErr>>> FlatMapErrAsyncT<TOk, TErr, TNewErr>(
        this IEnumerable<Result<TOk, TErr>> source,
        Func<TErr, Task<Result<TOk, TNewErr>>> selector
    ) => source.Map(inner => inner.FlatMapErrAsync(selector));
    #endregion
    
    #region Ensure
    /// <summary>
    /// Checks the predicate per element. The single error value supplied by the caller is shared by
    /// every element that fails.
    /// </summary>
    public static IEnumerable<Result<TOk, TErr>> EnsureT<TOk, TErr>(
        this IEnumerable<Result<TOk, TErr>> source,
        Func<TOk, bool> predicate,
        TErr error
    ) => source.Map(inner => inner.Ensure(predicate, error));

    public static IEnumerable<Result<TOk, TErr>> EnsureT<TOk, TErr>(
        this IEnumerable<Result<TOk, TErr>> source,
        Func<TOk, bool> predicate,
        Func<TErr> error
    ) => source.Map(inner => inner.Ensure(predicate, error));
    #endregion

    #region ToValidation
    /// <summary>
    /// Each element becomes its own Validation; errors from different elements are not gathered
    /// into one Validation.
    /// </summary>
    public static IEnumerable<Validation<T, E>> ToValidationT<T, E>(
        this IEnumerable<Result<T, E>> source
    ) => source.Map(inner => inner.ToValidation());
    #endregion

    #region ToOption
    /// <summary>
    /// Produces one Option per element, and no elements are filtered out by this method.
    /// </summary>
    public static IEnumerable<Option<T>> ToOptionT<T, E>(
        this IEnumerable<Result<T, E>> source
    ) => source.Map(inner => inner.ToOption());
    #endregion

    #region Do
    /// <summary>
    /// The same operations start here for IReadOnlyList&lt;Result&gt;. IReadOnlyList&lt;T&gt;
    /// derives from IEnumerable&lt;T&gt;, so for a source whose static type is a read-only list C#
    /// overload resolution picks these overloads, and the result stays typed as IReadOnlyList.
    /// </summary>
    public static IReadOnlyList<Result<TOk, TErr>> DoT<TOk, TErr>(
        this IReadOnlyList<Result<TOk, TErr>> source,
        Action<TOk> callback
    ) => source.Map(inner => inner.Do(callback));
    #endregion

    #region DoErr
    public static IReadOnlyList<Result<TOk, TErr>> DoErrT<TOk, TErr>(
        this IReadOnlyList<Result<TOk, TErr>> source,
        Action<TErr> callback
    ) => source.Map(inner => inner.DoErr(callback));
    #endregion

    #region DoAsync
    /// <summary>
    /// Returns a read-only list of tasks, one per element, none of them awaited here.
    /// </summary>
    public static IReadOnlyList<Task<Result<TOk, TErr>>> DoAsyncT<TOk, TErr>(
        this IReadOnlyList<Result<TOk, TErr>> source,
        Func<TOk, Task> callback
    ) => source.Map(inner => inner.DoAsync(callback));
    #endregion

    #region DoErrAsync
    public static IReadOnlyList<Task<Result<TOk, TErr>>> DoErrAsyncT<TOk, TErr>(
        this IReadOnlyList<Result<TOk, TErr>> source,
        Func<TErr, Task> callback
    ) => source.Map(inner => inner.DoErrAsync(callback));
    #endregion

    #region UnwrapEither
    public static IReadOnlyList<T> UnwrapEitherT<T>(this IReadOnlyList<Result<T, T>> source)
        => source.Map(inner => inner.UnwrapEither());
    #endregion

    #region Unwrap
    /// <summary>
    /// Per element, as in the IEnumerable form, but with the result typed as
    /// IReadOnlyList&lt;TOk&gt;.
    /// </summary>
    public static IReadOnlyList<TOk> UnwrapT<TOk, TErr>(
        this IReadOnlyList<Result<TOk, TErr>> source,
        string exceptionMessage = ""
    ) => source.Map(inner => inner.Unwrap(exceptionMessage));
    #endregion

    #region UnwrapOr
    public static IReadOnlyList<TOk> UnwrapOrT<TOk, TErr>(
        this IReadOnlyList<Result<TOk, TErr>> source,
        TOk fallback
    ) => source.Map(inner => inner.UnwrapOr(fallback));
    #endregion

    #region UnwrapOrThrow
    public static IReadOnlyList<TOk> UnwrapOrThrowT<TOk, TErr>(
        this IReadOnlyList<Result<TOk, TErr>> source,
        Func<TErr, Exception> mapException
    ) => source.Map(inner => inner.UnwrapOrThrow(mapException));
    #endregion

    #region UnwrapOrElse
    public static IReadOnlyList<TOk> UnwrapOrElseT<TOk, TErr>(
        this IReadOnlyList<Result<TOk, TErr>> source,
        Func<TOk> fallbackFunction
    ) => source.Map(inner => inner.UnwrapOrElse(fallbackFunction));
    #endregion

    #region UnwrapErr
    public static IReadOnlyList<TErr> UnwrapErrT<TOk, TErr>(
        this IReadOnlyList<Result<TOk, TErr>> source,
        string? exceptionMessage = null
    ) => source.Map(inner => inner.UnwrapErr(exceptionMessage));
    #endregion

    #region Match
    /// <summary>
    /// Maps each element to R. The result keeps the list type and has one R per source element.
    /// </summary>
    public static IReadOnlyList<R> MatchT<TOk, TErr, R>(
        this IReadOnlyList<Result<TOk, TErr>> source,
        Func<TOk, R> Ok,
        Func<TErr, R> Err
    ) => source.Map(inner => inner.Match(Ok, Err));
    #endregion

    #region MatchAsync
    public static IReadOnlyList<Task<R>> MatchAsyncT<TOk, TErr, R>(
        this IReadOnlyList<Result<TOk, TErr>> source,
        Func<TOk, Task<R>> Ok,
        Func<TErr, Task<R>> Err
    ) => source.Map(inner => inner.MatchAsync(Ok, Err));
    #endregion

    #region Map
    public static IReadOnlyList<Result<TNewOk, TErr>> MapT<TOk, TErr, TNewOk>(
        this IReadOnlyList<Result<TOk, TErr>> source,
        Func<TOk, TNewOk> selector
    ) => source.Map(inner => inner.Map(selector));
    #endregion

    #region MapAsync
    public static IReadOnlyList<Task<Result<TNewOk, TErr>>> MapAsyncT<TOk, TErr, TNewOk>(
        this IReadOnlyList<Result<TOk, TErr>> source,
        Func<TOk, Task<TNewOk>> selector
    ) => source.Map(inner => inner.MapAsync(selector));
    #endregion

    #region MapErr
    public static IReadOnlyList<Result<TOk, TNewErr>> MapErrT<TOk, TErr, TNewErr>(
        this IReadOnlyList<Result<TOk, TErr>> source,
        Func<TErr, TNewErr> selector
    ) => source.Map(inner => inner.MapErr(selector));
    #endregion

    #region MapErrAsync
    public static IReadOnlyList<Task<Result<TOk, TNewErr>>> MapErrAsyncT<TOk, TErr, TNewErr>(
        this IReadOnlyList<Result<TOk, TErr>> source,
        Func<TErr, Task<TNewErr>> selector
    ) => source.Map(inner => inner.MapErrAsync(selector));
    #endregion

    #region Select
    /// <summary>
    /// Query-syntax entry point for read-only lists of Results.
    /// </summary>
    public static IReadOnlyList<Result<TNewOk, TErr>> Select<TOk, TErr, TNewOk>(
        this IReadOnlyList<Result<TOk, TErr>> source,
        Func<TOk, TNewOk> selector
    ) => source.Map(inner => inner.Select(selector));
    #endregion

    #region FlatMap
    /// <summary>
    /// Chains each element's Result independently; the list holds the selector's Result for each Ok
    /// element.
    /// </summary>
    public static IReadOnlyList<Result<TNewOk, TErr>> FlatMapT<TOk, TErr, TNewOk>(
        this IReadOnlyList<Result<TOk, TErr>> source,
        Func<TOk, Result<TNewOk, TErr>> selector
    ) => source.Map(inner => inner.FlatMap(selector));
    #endregion

    #region FlatMapAsync
    public static IReadOnlyList<Task<Result<TNewOk, TErr>>> FlatMapAsyncT<TOk, TErr, TNewOk>(
        this IReadOnlyList<Result<TOk, TErr>> source,
        Func<TOk, Task<Result<TNewOk, TErr>>> selector
    ) => source.Map(inner => inner.FlatMapAsync(selector));
    #endregion

    #region FlatMapErr
    public static IReadOnlyList<Result<TOk, TNewErr>> FlatMapErrT<TOk, TErr, TNewErr>(
        this IReadOnlyList<Result<TOk, TErr>> source,
        Func<TErr, Result<TOk, TNewErr>> selector
    ) => source.Map(inner => inner.FlatMapErr(selector));
    #endregion

    #region FlatMapErrAsync
    public static IReadOnlyList<Task<Result<TOk, TNewErr>>> FlatMapErrAsyncT<TOk, TErr, TNewErr>(
        this IReadOnlyList<Result<TOk, TErr>> source,
        Func<TErr, Task<Result<TOk, TNewErr>>> selector
    ) => source.Map(inner => inner.FlatMapErrAsync(selector));
    #endregion
    
    #region Ensure
    /// <summary>
    /// The error value is evaluated once, before the call, and reused for every failing element.
    /// </summary>
    public static IReadOnlyList<Result<TOk, TErr>> EnsureT<TOk, TErr>(
        this IReadOnlyList<Result<TOk, TErr>> source,
        Func<TOk, bool> predicate,
        TErr error
    ) => source.Map(inner => inner.Ensure(predicate, error));

    /// <summary>
    /// The factory is passed to Result.Ensure for each element, so whether and how often it runs is
    /// decided there.
    /// </summary>
    public static IReadOnlyList<Result<TOk, TErr>> EnsureT<TOk, TErr>(
        this IReadOnlyList<Result<TOk, TErr>> source,
        Func<TOk, bool> predicate,
        Func<TErr> error
    ) => source.Map(inner => inner.Ensure(predicate, error));
    #endregion

    #region ToValidation
    /// <summary>
    /// Produces one Validation per element without combining them.
    /// </summary>
    public static IReadOnlyList<Validation<T, E>> ToValidationT<T, E>(
        this IReadOnlyList<Result<T, E>> source
    ) => source.Map(inner => inner.ToValidation());
    #endregion

    #region ToOption
    /// <summary>
    /// Produces a read-only list of Option&lt;T&gt;, one per source element.
    /// </summary>
    public static IReadOnlyList<Option<T>> ToOptionT<T, E>(
        this IReadOnlyList<Result<T, E>> source
    ) => source.Map(inner => inner.ToOption());
    #endregion
}
