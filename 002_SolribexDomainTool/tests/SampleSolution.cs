using System.IO.Abstractions;
using System.Runtime.CompilerServices;
using System.Text;
using Microsoft.Build.Locator;
using Solribex.DomainTool.BuildFiles;
using Solribex.DomainTool.Operations;
using Solribex.DomainTool.Steps;

// The tests change the current directory, which the tool reads.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Solribex.DomainTool.Tests;

/// <summary>
/// A solution laid out as the tool expects, written to a temporary folder that is made the current
/// directory: solucao/Vendas.sln lists the given projects, each in a folder of its own.
/// </summary>
internal sealed class SampleSolution : IDisposable
{
    public const string AllProjects = "src/Vendas.Modelo src/Vendas.Modelo.Infraestrutura src/Vendas.Mensagens src/Vendas.CasosDeUso";

    private readonly string _previousDirectory = Directory.GetCurrentDirectory();

    /// <param name="projects">Project folders below the root, separated by spaces; the project takes the
    /// folder's name. A name ending in "!" gets a project file with no SDK, so no RootNamespace.</param>
    public SampleSolution(string projects = AllProjects, string solution = "solucao/Vendas.sln")
    {
        var solutionFile = Path.Combine(Root, solution);
        Directory.CreateDirectory(Path.GetDirectoryName(solutionFile)!);
        var text = new StringBuilder("Microsoft Visual Studio Solution File, Format Version 12.00\n");
        foreach (var project in projects.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            var folder = project.TrimEnd('!');
            var name = Path.GetFileName(folder);
            var file = Path.Combine(Folder(folder), name + ".csproj");
            File.WriteAllText(file, project.EndsWith('!') ? "<Project />" : "<Project Sdk=\"Microsoft.NET.Sdk\" />");
            var relative = Path.GetRelativePath(Path.GetDirectoryName(solutionFile)!, file).Replace('/', '\\');
            text.Append($"Project(\"{{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}}\") = \"{name}\", \"{relative}\", \"{{{Guid.NewGuid()}}}\"\nEndProject\n");
        }

        File.WriteAllText(solutionFile, text.Append("Global\nEndGlobal\n").ToString());
        Directory.SetCurrentDirectory(Root);
    }

    public string Root { get; } = Directory.CreateTempSubdirectory("domaintool-").FullName;

    public TestConsole Console { get; } = new TestConsole().Interactive().Width(200);

    /// <summary>
    /// Creates the folder below the root, if it is not there, and gives its full path.
    /// </summary>
    public string Folder(string path) => Directory.CreateDirectory(Path.Combine(Root, path)).FullName;

    public string[] FilesBelowRoot(string folder) => Directory
        .GetFiles(Path.Combine(Root, folder), "*", SearchOption.AllDirectories)
        .Select(file => Path.GetRelativePath(Root, file).Replace('\\', '/'))
        .Order(StringComparer.Ordinal)
        .ToArray();

    /// <summary>
    /// The operator of "Criar agregado" with its steps, joined as ToolContainer joins them.
    /// </summary>
    public CreateAggregateOperator CreateAggregateOperator()
    {
        var fileSystem = new FileSystem();
        var fileDiscovery = new FileDiscovery(fileSystem);
        return new CreateAggregateOperator(
            new SelectSolution(Console, fileDiscovery),
            new FindProjects(Console),
            new CategorizeProjects(Console),
            new SelectContext(Console),
            new FindModules(Console, fileDiscovery),
            new SelectModule(Console),
            new FindAggregates(Console, fileDiscovery),
            new DefineNewAggregateName(Console),
            new CreateDomainModel(Console, fileSystem),
            new CreateDomainInfra(Console, fileSystem),
            new CreateMessages(Console, fileSystem),
            new CreateUseCases(Console, fileSystem));
    }

    public Runner Runner() => new(new SelectOperation(Console), new LoadToolOperator(CreateAggregateOperator()));

    public void Dispose()
    {
        Directory.SetCurrentDirectory(_previousDirectory);
        Directory.Delete(Root, recursive: true);
    }

    /// <summary>
    /// MSBuild is found once for the test assembly, before any of its types load.
    /// </summary>
    [ModuleInitializer]
    internal static void RegisterMsBuild()
    {
        if (!MSBuildLocator.IsRegistered)
        {
            MSBuildLocator.RegisterDefaults();
        }
    }
}

internal static class OptionAssert
{
    /// <summary>
    /// Asserts that the option holds a value and gives it.
    /// </summary>
    public static T Value<T>(this Option<T> option)
    {
        var values = new List<T>();
        option.Map(value => { values.Add(value); return value; });
        return Assert.Single(values);
    }
}
