/*
 * Chains three steps: choosing an operation, loading a tool operator for it, and running that
 * operator.
 */
using FxKit;
using Solribex.DomainTool.Common;
using Solribex.DomainTool.Operations;
using Solribex.DomainTool.Steps;

// ReSharper disable once CheckNamespace
namespace Solribex.DomainTool;

[GenerateAutomaticInterface("")]
public sealed class Runner(ISelectOperation selectOperation, ILoadToolOperator loadToolOperator) : IRunner
{
    public void Run()
    {
        // SelectMany feeds each Run result into the next; the anonymous pair carries the operation
        // forward, and the final result is not returned.
        selectOperation.Run()
            .SelectMany(
                operation => loadToolOperator.Run(operation),
                (operation, toolOperator) => new { operation, toolOperator })
            .SelectMany(c => c.toolOperator.Run(),
                (c, r) => r);
    }
}
