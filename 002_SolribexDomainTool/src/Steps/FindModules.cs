/*
 * Collects the distinct module names found under every source project of the chosen context,
 * ignoring case, reports how many there are, and always returns them wrapped in Some, even when
 * the list is empty.
 */
using Solribex.DomainTool.BuildFiles;
using Solribex.DomainTool.Models;
using static FxKit.Prelude;

namespace Solribex.DomainTool.Steps;

[GenerateAutomaticInterface]
public class FindModules(IAnsiConsole console, IFileDiscovery fileDiscovery) : IFindModules
{
    public Option<IReadOnlyList<string>> Run(ContextProjects contextProjects)
    {
        var modules = contextProjects.Source.All
            .SelectMany(x => fileDiscovery.FindModules(x.AbsolutePath))
            .Select(x => x.Name)
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .Order(StringComparer.OrdinalIgnoreCase)
            .ToReadOnlyList();

        console.MarkupLine(Strings.InfoFoundModuleCount, modules.Count);

        return Some(modules);
    }
}
