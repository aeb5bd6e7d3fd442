/*
 * Exposes a List as IReadOnlyList without copying it.
 */
namespace Solribex.DomainTool.Common;

public static class EnumerableExtensions
{
    /// <summary>
    /// Same instance, so later changes to the list show through.
    /// </summary>
    public static IReadOnlyList<T> AsReadOnlyList<T>(this List<T> list) => list;
}
