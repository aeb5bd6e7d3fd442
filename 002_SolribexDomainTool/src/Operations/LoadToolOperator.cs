/*
 * Maps a ToolOperation to its operator: CreateAggregate yields the injected operator wrapped in
 * Some, and any other value, None included, yields an empty option.
 */
using FxKit;
using Solribex.DomainTool.Common;
using Solribex.DomainTool.Models;
using static FxKit.Prelude;

namespace Solribex.DomainTool.Operations;

[GenerateAutomaticInterface]
public class LoadToolOperator(
    ICreateAggregateOperator createAggregateOperator)
    : ILoadToolOperator
{
    public Option<IToolOperator> Run(ToolOperation operation)
    {
        return operation switch
        {
            ToolOperation.CreateAggregate => Some<IToolOperator>(createAggregateOperator),
            _ => None
        };
    }
}
