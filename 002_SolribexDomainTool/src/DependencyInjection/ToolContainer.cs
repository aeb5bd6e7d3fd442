namespace Solribex.DomainTool.DependencyInjection;

[Jab.ServiceProvider]
[Jab.Import<IBuildModule>]
[Jab.Import<IOperationsModule>]
[Jab.Import<IStepsModule>]
[Jab.Import<IExternalModule>]
[Jab.Singleton<IRunner, Runner>]
public sealed partial class ToolContainer;
