namespace Solribex.DomainTool.Operations;

/// <summary>
/// The operator of ToolOperation.CreateAggregate, handed on by LoadToolOperator as an IToolOperator.
/// </summary>
public interface ICreateAggregateOperator : IToolOperator;
