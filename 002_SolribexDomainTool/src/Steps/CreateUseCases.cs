/*
 * Writes the use case adapter files for a new aggregate into the context's use cases project,
 * under module/plural name/Adaptadores. It needs three projects: use cases, messages and model,
 * because UseCaseAggregateInfo also carries the root namespaces of the messages and model
 * projects. The projects are checked in that order. The first missing project prints a warning and
 * returns Unit; the first undefined root namespace prints an error and returns None. No folder is
 * created until every check has passed.
 */
using System.IO.Abstractions;
using FxKit;
using Spectre.Console;
using Solribex.DomainTool.Common;
using Solribex.DomainTool.Humanize;
using Solribex.DomainTool.Models;
using Solribex.DomainTool.Templates.UseCases;

namespace Solribex.DomainTool.Steps;

[GenerateAutomaticInterface]
public class CreateUseCases : ICreateUseCases
{
    private readonly IAnsiConsole _console;
    private readonly IFileSystem _fileSystem;

    public CreateUseCases(IAnsiConsole console, IFileSystem fileSystem)
    {
        _console = console;
        _fileSystem = fileSystem;
    }

    public Option<Unit> Run(
        ContextProjects context,
        string moduleName,
        string aggregateName)
    {
        var useCasesProject = context.Source.UseCases;
        if (useCasesProject is null)
        {
            _console.MarkupLine(Strings.WarningSourceUseCasesNotFound);
            return Prelude.Unit();
        }

        if (useCasesProject.RootNamespace is not { } rootNamespace)
        {
            _console.MarkupLine(
                Strings.ErrorUndefinedRootNamespace,
                useCasesProject.ProjectName);
            return Prelude.None;
        }

        var messagesProject = context.Source.Messages;
        if (messagesProject is null)
        {
            _console.MarkupLine(Strings.WarningSourceMessagesNotFound);
            return Prelude.Unit();
        }

        if (messagesProject.RootNamespace is not { } messagesRootNamespace)
        {
            _console.MarkupLine(
                Strings.ErrorUndefinedRootNamespace,
                messagesProject.ProjectName);
            return Prelude.None;
        }

        var modelsProject = context.Source.Model;
        if (modelsProject is null)
        {
            _console.MarkupLine(Strings.WarningSourceModelNotFound);
            return Prelude.Unit();
        }

        if (modelsProject.RootNamespace is not { } modelsRootNamespace)
        {
            _console.MarkupLine(
                Strings.ErrorUndefinedRootNamespace,
                modelsProject.ProjectName);
            return Prelude.None;
        }

        var currentDir = _fileSystem.Directory.GetCurrentDirectory();
        // This is the same Pluralize call CreateMessages makes, so for a given aggregate both
        // steps name their folders with the same input.
        var aggregateNamePlural = VocabularyProvider.Brazilian.Pluralize(
            aggregateName,
            inputIsKnownToBeSingular: true);
        var useCasesDir = _fileSystem.Path.Combine(
            _fileSystem.Path.GetDirectoryName(useCasesProject.AbsolutePath)!,
            moduleName,
            aggregateNamePlural);
        _fileSystem.Directory.CreateDirectory(useCasesDir);

        // Unlike the other create steps, no "int" literal is passed here; the extra values are the
        // messages and model root namespaces.
        var aggregateInfo = new UseCaseAggregateInfo(
            rootNamespace,
            moduleName,
            aggregateName,
            messagesRootNamespace,
            modelsRootNamespace);

        var adaptersDir = _fileSystem.Path.Combine(
            useCasesDir,
            "Adaptadores");
        _fileSystem.Directory.CreateDirectory(adaptersDir);

        // Writes only into adaptersDir and prints the path relative to the current directory,
        // which assumes the folder lies under it.
        void CreateAdapterFile<TTemplate>(string fileName)
            where TTemplate : IAggregateTemplate<UseCaseAggregateInfo>
        {
            var content = TTemplate.CreateAndTransformText(aggregateInfo);
            var path = _fileSystem.Path.Combine(adaptersDir, fileName);
            _fileSystem.File.WriteAllText(path, content);
            _console.MarkupLine(
                Strings.InfoFileCreated,
                currentDir,
                path[(currentDir.Length + 1)..]);
        }

        // Only two files are written: the identity adapter and the entity adapter.
        CreateAdapterFile<EntityIdentityAdapter>(
            $"AdaptadorIdentidade{aggregateName}.cs");
        CreateAdapterFile<EntityAdapter>(
            $"Adaptador{aggregateName}.cs");

        return Prelude.Unit();
    }
}
