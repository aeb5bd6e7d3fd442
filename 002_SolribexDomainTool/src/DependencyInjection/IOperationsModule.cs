/*
 * A Jab module that registers both operators as singletons, each built once per container.
 */
using Jab;
using Solribex.DomainTool.Operations;

namespace Solribex.DomainTool.DependencyInjection;

[ServiceProviderModule]
[Singleton<ILoadToolOperator, LoadToolOperator>]
[Singleton<ICreateAggregateOperator, CreateAggregateOperator>]
public interface IOperationsModule;
