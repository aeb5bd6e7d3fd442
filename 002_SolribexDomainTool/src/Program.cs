/*
 * Registers the default MSBuild instance, then resolves the runner from the generated container
 * and runs it.
 */
using Microsoft.Build.Locator;
using Solribex.DomainTool.DependencyInjection;

namespace Solribex.DomainTool;

internal class Program
{
    private static void Main(string[] args)
    {
        Console.Write(Strings.DebugLoadingMsBuild);
        // Must happen before any MSBuild types load, so it precedes building the container.
        MSBuildLocator.RegisterDefaults();
        Console.WriteLine(Strings.DebugLoadingOk);

        var toolContainer = new ToolContainer();
        var runner = toolContainer.GetService<IRunner>();

        runner.Run();
    }
}
