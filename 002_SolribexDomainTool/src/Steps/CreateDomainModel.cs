/*
 * Writes domain model files for a new aggregate into the context's model project. Five files go
 * into a per-aggregate folder under the module folder, and four more go into its "Avisos"
 * subfolder. If the project is missing, a warning is printed and Unit is returned. If its root
 * namespace is undefined, an error is printed and None is returned. Both cases are handled before
 * anything is written. One DomainAggregateInfo feeds every template, and each written file is
 * printed relative to the current directory.
 */
using System.IO.Abstractions;
using FxKit;
using Spectre.Console;
using Solribex.DomainTool.Common;
using Solribex.DomainTool.Models;
using Solribex.DomainTool.Templates.DomainModel;

namespace Solribex.DomainTool.Steps;

[GenerateAutomaticInterface]
public class CreateDomainModel : ICreateDomainModel
{
    private readonly IAnsiConsole _console;
    private readonly IFileSystem _fileSystem;

    public CreateDomainModel(IAnsiConsole console, IFileSystem fileSystem)
    {
        _console = console;
        _fileSystem = fileSystem;
    }

    public Option<Unit> Run(
        ContextProjects context,
        string moduleName,
        string aggregateName)
    {
        var project = context.Source.Model;
        if (project is null)
        {
            _console.MarkupLine(Strings.WarningSourceModelNotFound);
            // Returning Unit makes a missing model project skip this step instead of returning
            // None.
            return Prelude.Unit();
        }

        if (project.RootNamespace is not { } rootNamespace)
        {
            _console.MarkupLine(
                Strings.ErrorUndefinedRootNamespace,
                project.ProjectName);
            return Prelude.None;
        }

        var currentDir = _fileSystem.Directory.GetCurrentDirectory();
        // For a project at /repo/Model/Model.csproj, module "Billing" and aggregate "Invoice",
        // this gives /repo/Model/Billing/AgregadoInvoice.
        var aggregateDir = _fileSystem.Path.Combine(
            _fileSystem.Path.GetDirectoryName(project.AbsolutePath)!,
            moduleName,
            $"Agregado{aggregateName}");
        _fileSystem.Directory.CreateDirectory(aggregateDir);

        // The identity-related argument is the fixed literal "int" for every aggregate.
        var aggregateInfo = new DomainAggregateInfo(
            rootNamespace,
            moduleName,
            aggregateName,
            "int");

        // Writes into aggregateDir and prints the path without currentDir and one separator, which
        // assumes the folder lies under the current directory.
        void CreateFile<TTemplate>(string fileName)
            where TTemplate : IAggregateTemplate<DomainAggregateInfo>
        {
            var content = TTemplate.CreateAndTransformText(aggregateInfo);
            var path = _fileSystem.Path.Combine(aggregateDir, fileName);
            _fileSystem.File.WriteAllText(path, content);
            _console.MarkupLine(
                Strings.InfoFileCreated,
                currentDir,
                path[(currentDir.Length + 1)..]);
        }

        CreateFile<AggregateIdentity>(
            $"Identidade{aggregateName}.cs");
        CreateFile<AggregateEntity>($"{aggregateName}.cs");
        CreateFile<ReadOnlyRepository>(
            $"RepositorioLeitura{aggregateName}.cs");
        CreateFile<EntityRepository>(
            $"Repositorio{aggregateName}.cs");
        CreateFile<DomainService>(
            $"Servicos{aggregateName}.cs");

        // Created inside the aggregate folder, so it is removed or moved together with that
        // folder.
        var notificationsDir = _fileSystem.Path.Combine(
            aggregateDir,
            "Avisos");
        _fileSystem.Directory.CreateDirectory(notificationsDir);

        void CreateNotificationFile<TTemplate>(string fileName)
            where TTemplate : IAggregateTemplate<DomainAggregateInfo>
        {
            var content = TTemplate.CreateAndTransformText(aggregateInfo);
            var path = _fileSystem.Path.Combine(notificationsDir, fileName);
            _fileSystem.File.WriteAllText(path, content);
            _console.MarkupLine(
                Strings.InfoFileCreated,
                currentDir,
                path[(currentDir.Length + 1)..]);
        }

        // With aggregate "Invoice" these are AvisoIdentidadeInvoice.cs,
        // IdentidadeInvoiceJaExiste.cs, InvoiceNaoEncontrado.cs and NomeInvoiceJaExiste.cs.
        CreateNotificationFile<NotificationIdentity>(
            $"AvisoIdentidade{aggregateName}.cs");
        CreateNotificationFile<NotificationIdentityExists>(
            $"Identidade{aggregateName}JaExiste.cs");
        CreateNotificationFile<NotificationNotFound>(
            $"{aggregateName}NaoEncontrado.cs");
        CreateNotificationFile<NotificationNameExists>(
            $"Nome{aggregateName}JaExiste.cs");

        return Prelude.Unit();
    }
}
