// Stand-in for Raiqub.Expressions' Specification, which no registry serves here: only the members that
// the domain tool calls.
using System.Linq.Expressions;

namespace Raiqub.Expressions;

/// <summary>
/// A named rule over T, kept as an expression and compiled once for IsSatisfiedBy.
/// </summary>
public sealed class Specification<T>
{
    private readonly Func<T, bool> _predicate;

    internal Specification(Expression<Func<T, bool>> expression) => _predicate = expression.Compile();

    public bool IsSatisfiedBy(T entity) => _predicate(entity);

    /// <summary>
    /// Lets a specification stand where a predicate is expected, as in Where(spec).
    /// </summary>
    public static implicit operator Func<T, bool>(Specification<T> specification) => specification._predicate;
}

public static class Specification
{
    public static Specification<T> Create<T>(Expression<Func<T, bool>> expression) => new(expression);
}
