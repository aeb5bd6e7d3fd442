/*
 * Contract for a runnable tool operation that returns an Option of Unit.
 */
using FxKit;

namespace Solribex.DomainTool.Operations;

public interface IToolOperator
{
    Option<Unit> Run();
}
