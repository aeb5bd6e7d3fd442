using Jab;
using Solribex.DomainTool.Humanize;
using Solribex.DomainTool.Operations;
using Solribex.DomainTool.Steps;
using Solribex.DomainTool.USeCases.Steps;

// ReSharper disable once CheckNamespace
namespace Solribex.DomainTool.DependencyInjection;

[ServiceProvider]
[Singleton<ISelectOperation, SelectOperation>]
[Singleton<ILoadToolOperator, LoadToolOperator>]
[Singleton<IRunner, Runner>]
[Singleton<ICreateAggregateOperator, CreateAggregateOperator>]
[Singleton<ISelectSolutionOperation, SelectSolutionOperation>]
[Singleton<IRazorCodeEngineProvider, RazorCodeEngineProvider>]
[Singleton<IVocabularyProvider, VocabularyProvider>]
[Singleton<IAggregateCreatorWorkspaceContext, AggregateCreatorWorkspaceContext>]
[Singleton<IAggregateCreatorCodeWriter, AggregateCreatorCodeWriter>]
public partial class ToolContainer
{
}
