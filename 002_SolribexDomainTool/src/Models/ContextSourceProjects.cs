/*
 * Holds a context's projects in an immutable list and sorts them by level name, the part of the
 * project name after the first dot. Each named property rescans the list on every read. It returns
 * the first project whose level name maps, ignoring case, to that property's own name, and
 * FirstOrDefault gives null when none does. Unknown collects the rest.
 */
using System.Collections.Immutable;
using System.Runtime.CompilerServices;

namespace Solribex.DomainTool.Models;

public sealed record ContextSourceProjects
{
    public ContextSourceProjects() { }

    public ImmutableList<ProjectReference> All { get; init; } = [];

    /// <summary>
    /// CallerMemberName passes the property name, such as "Model". A project named
    /// "Vendas.CasosDeUso.Servidor" gives level name "CasosDeUso.Servidor", which maps to
    /// ServerUseCases. Because the dictionary uses nameof, renaming a property keeps the two in
    /// step.
    /// </summary>
    public ProjectReference Model => FindProject();
    public ProjectReference ModelInfrastructure => FindProject();
    public ProjectReference Communication => FindProject();
    public ProjectReference Messages => FindProject();
    public ProjectReference UseCases => FindProject();
    public ProjectReference ClientUseCases => FindProject();
    public ProjectReference ClientUseCasesInfrastructure => FindProject();
    public ProjectReference ServerUseCases => FindProject();
    public ProjectReference ServerUseCasesInfrastructure => FindProject();
    public ProjectReference Server => FindProject();
    public ProjectReference Infrastructure => FindProject();
    public ProjectReference ApplicationInfrastructure => FindProject();

    /// <summary>
    /// Covers projects whose name has no dot, and projects whose level name is not a key below.
    /// </summary>
    public IEnumerable<ProjectReference> Unknown => All.Where(x =>
        !x.HasLevelName() || !_categorizer.TryGetValue(x.GetLevelName(), out _));

    private IEnumerable<ProjectReference> AllWithLevelName => All.Where(x => x.HasLevelName());

    private ProjectReference FindProject([CallerMemberName] string propertyName = "") =>
        AllWithLevelName.FirstOrDefault(x =>
            _categorizer.TryGetValue(x.GetLevelName(), out var name) && name == propertyName);

    /// <summary>
    /// Keys ignore case, so "Modelo" and "MODELO" both map to Model.
    /// </summary>
    private static readonly Dictionary<string, string> _categorizer =
        new(StringComparer.OrdinalIgnoreCase)
        {
            { "modelo", nameof(Model) },
            { "modelo.infraestrutura", nameof(ModelInfrastructure) },
            { "comunicacao", nameof(Communication) },
            { "mensagens", nameof(Messages) },
            { "casosdeuso", nameof(UseCases) },
            { "casosdeuso.cliente", nameof(ClientUseCases) },
            { "casosdeuso.cliente.infraestrutura", nameof(ClientUseCasesInfrastructure) },
            { "casosdeuso.servidor", nameof(ServerUseCases) },
            { "casosdeuso.servidor.infraestrutura", nameof(ServerUseCasesInfrastructure) },
            { "servidor", nameof(Server) },
            { "infraestrutura", nameof(Infrastructure) },
            { "infraestrutura.aplicacao", nameof(ApplicationInfrastructure) },
        };
}
