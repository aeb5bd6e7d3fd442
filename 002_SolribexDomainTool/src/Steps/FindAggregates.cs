/*
 * Lists the aggregate names found for one module across every source project of a context. The
 * names come from IFileDiscovery, are deduplicated and sorted ignoring case, and their count is
 * printed. The result is always Some, possibly empty.
 */
using FxKit;
using FxKit.Extensions;
using Spectre.Console;
using Solribex.DomainTool.BuildFiles;
using Solribex.DomainTool.Common;
using Solribex.DomainTool.Models;

namespace Solribex.DomainTool.Steps;

[GenerateAutomaticInterface]
public class FindAggregates : IFindAggregates
{
    private readonly IAnsiConsole _console;
    private readonly IFileDiscovery _fileDiscovery;

    public FindAggregates(
        IAnsiConsole console,
        IFileDiscovery fileDiscovery)
    {
        _console = console;
        _fileDiscovery = fileDiscovery;
    }

    public Option<IReadOnlyList<string>> Run(
        ContextProjects contextProjects,
        string moduleName)
    {
        // Distinct keeps the first spelling it meets, so "Invoice" from one project and "invoice"
        // from another become a single entry. Ordinal ordering ignores culture, so "Alpha" sorts
        // before "beta".
        var aggregates = contextProjects.Source.All
            .SelectMany(p => _fileDiscovery.FindAggregates(p.AbsolutePath, moduleName))
            .Select(x => x.Name)
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .Order(StringComparer.OrdinalIgnoreCase)
            .ToReadOnlyList();
        _console.MarkupLine(
            string.Format(Strings.InfoFoundAggregateCount, aggregates.Count));
        return Prelude.Some(aggregates);
    }
}
