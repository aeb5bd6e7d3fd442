/*
 * Writes infrastructure source files for a new aggregate beside the context's model infrastructure
 * project. Three files go into a per-aggregate folder under the module folder, and one dependency
 * registration file goes into DependencyInversion/Provedores. The step needs both the
 * infrastructure project and the model project. All checks run before any folder or file is
 * created. Every file is rendered by a template's static CreateAndTransformText from one shared
 * DomainInfraAggregateInfo, and its path is printed relative to the current directory.
 */
using System.IO.Abstractions;
using FxKit;
using Spectre.Console;
using Solribex.DomainTool.Common;
using Solribex.DomainTool.Models;
using Solribex.DomainTool.Templates.DomainInfra;

namespace Solribex.DomainTool.Steps;

[GenerateAutomaticInterface]
public class CreateDomainInfra : ICreateDomainInfra
{
    private readonly IAnsiConsole _console;
    private readonly IFileSystem _fileSystem;

    public CreateDomainInfra(IAnsiConsole console, IFileSystem fileSystem)
    {
        _console = console;
        _fileSystem = fileSystem;
    }

    public Option<Unit> Run(
        ContextProjects context,
        string moduleName,
        string aggregateName)
    {
        var infrastructureProject = context.Source.ModelInfrastructure;
        if (infrastructureProject is null)
        {
            // A missing project returns Unit, not None, so only an undefined root namespace makes
            // this step return None.
            _console.MarkupLine(Strings.WarningSourceModelInfraNotFound);
            return Prelude.Unit();
        }

        if (infrastructureProject.RootNamespace is not { } rootNamespace)
        {
            _console.MarkupLine(
                Strings.ErrorUndefinedRootNamespace,
                infrastructureProject.ProjectName);
            return Prelude.None;
        }

        // The model project is needed only for its root namespace, which the templates use in
        // their using directives.
        var domainProject = context.Source.Model;
        if (domainProject is null)
        {
            _console.MarkupLine(Strings.WarningSourceModelNotFound);
            return Prelude.Unit();
        }

        if (domainProject.RootNamespace is not { } modelsRootNamespace)
        {
            _console.MarkupLine(
                Strings.ErrorUndefinedRootNamespace,
                domainProject.ProjectName);
            return Prelude.None;
        }

        var currentDir = _fileSystem.Directory.GetCurrentDirectory();
        // For an infrastructure project at /repo/Infra/Infra.csproj, module "Billing" and
        // aggregate "Invoice", this gives /repo/Infra/Billing/AgregadoInvoice.
        var aggregateInfrastructureDir = _fileSystem.Path.Combine(
            _fileSystem.Path.GetDirectoryName(infrastructureProject.AbsolutePath)!,
            moduleName,
            $"Agregado{aggregateName}");
        _fileSystem.Directory.CreateDirectory(aggregateInfrastructureDir);

        // The fourth argument is the fixed literal "int" for every aggregate.
        var aggregateInfo = new DomainInfraAggregateInfo(
            rootNamespace,
            moduleName,
            aggregateName,
            "int",
            modelsRootNamespace);

        // Renders a template and writes it into the aggregate folder. On a standard file system an
        // existing file is overwritten. The printed path drops currentDir plus one separator, so
        // /repo with /repo/Infra/x.cs prints Infra/x.cs; this assumes the file lies under the
        // current directory.
        void CreateFile<TTemplate>(string fileName)
            where TTemplate : IAggregateTemplate<DomainInfraAggregateInfo>
        {
            var content = TTemplate.CreateAndTransformText(aggregateInfo);
            var path = _fileSystem.Path.Combine(aggregateInfrastructureDir, fileName);
            _fileSystem.File.WriteAllText(path, content);
            _console.MarkupLine(
                Strings.InfoFileCreated,
                currentDir,
                path[(currentDir.Length + 1)..]);
        }

        CreateFile<EntityDatabaseMapping>($"Mapeamento{aggregateName}.cs");
        CreateFile<EntityDatabaseAdapter>($"Adaptador{aggregateName}.cs");
        CreateFile<EntityRepository>($"Repositorio{aggregateName}Banco.cs");

        // This folder sits beside the project file, not under the module folder, so every module
        // and aggregate writes into it; the file name carries both names to keep the files apart.
        var providersDir = _fileSystem.Path.Combine(
            _fileSystem.Path.GetDirectoryName(infrastructureProject.AbsolutePath)!,
            "DependencyInversion",
            "Provedores");
        _fileSystem.Directory.CreateDirectory(providersDir);

        void CreateDependenciesFile<TTemplate>(string fileName)
            where TTemplate : IAggregateTemplate<DomainInfraAggregateInfo>
        {
            var content = TTemplate.CreateAndTransformText(aggregateInfo);
            var path = _fileSystem.Path.Combine(providersDir, fileName);
            _fileSystem.File.WriteAllText(path, content);
            _console.MarkupLine(
                Strings.InfoFileCreated,
                currentDir,
                path[(currentDir.Length + 1)..]);
        }

        // With module "Billing" and aggregate "Invoice", this writes ServicosBilling.Invoice.cs.
        CreateDependenciesFile<InfraDependencyInjection>(
            $"Servicos{moduleName}.{aggregateName}.cs");

        return Prelude.Unit();
    }
}
