/*
 * A Jab module that maps each step interface to its class as a singleton; ToolContainer builds
 * each step on first request and hands the same instance to everything that depends on it.
 */
using Jab;
using Solribex.DomainTool.Steps;

namespace Solribex.DomainTool.DependencyInjection;

[ServiceProviderModule]
[Singleton<ISelectOperation, SelectOperation>]
[Singleton<ISelectSolution, SelectSolution>]
[Singleton<IFindProjects, FindProjects>]
[Singleton<ICategorizeProjects, CategorizeProjects>]
[Singleton<ISelectContext, SelectContext>]
[Singleton<IFindModules, FindModules>]
[Singleton<ISelectModule, SelectModule>]
[Singleton<IFindAggregates, FindAggregates>]
[Singleton<IDefineNewAggregateName, DefineNewAggregateName>]
[Singleton<ICreateDomainModel, CreateDomainModel>]
[Singleton<ICreateDomainInfra, CreateDomainInfra>]
[Singleton<ICreateMessages, CreateMessages>]
[Singleton<ICreateUseCases, CreateUseCases>]
public interface IStepsModule;
