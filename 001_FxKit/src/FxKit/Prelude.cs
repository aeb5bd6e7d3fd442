/*
 * Factories for Some, the untyped None, and the Unit value.
 */
namespace FxKit;

public static class Prelude
{
    public static Option<T> Some<T>(T value) => new(value);

    public static OptionNone None => default;

    public static Unit Unit() => default;
}
