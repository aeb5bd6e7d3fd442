/*
 * Writes message files for a new aggregate into the context's messages project. They go in a
 * folder named by the pluralized aggregate name under the module folder, with "Dados" and
 * "Eventos" subfolders. If the messages project is missing, a warning is printed and Unit is
 * returned. If its root namespace is undefined, an error is printed and None is returned. A single
 * helper takes the target folder, so one MessageAggregateInfo serves all three folders, and each
 * written path is printed relative to the current directory.
 */
using System.IO.Abstractions;
using FxKit;
using Spectre.Console;
using Solribex.DomainTool.Common;
using Solribex.DomainTool.Humanize;
using Solribex.DomainTool.Models;
using Solribex.DomainTool.Templates.Messages;

namespace Solribex.DomainTool.Steps;

[GenerateAutomaticInterface]
public class CreateMessages : ICreateMessages
{
    private readonly IAnsiConsole _console;
    private readonly IFileSystem _fileSystem;

    public CreateMessages(IAnsiConsole console, IFileSystem fileSystem)
    {
        _console = console;
        _fileSystem = fileSystem;
    }

    public Option<Unit> Run(
        ContextProjects context,
        string moduleName,
        string aggregateName)
    {
        var project = context.Source.Messages;
        if (project is null)
        {
            _console.MarkupLine(Strings.WarningSourceMessagesNotFound);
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
        // The input is declared singular, so the provider only adds a plural form. The plural
        // names the folder and the count and page query files.
        var aggregateNamePlural = VocabularyProvider.Brazilian.Pluralize(
            aggregateName,
            inputIsKnownToBeSingular: true);
        // Unlike the model and infrastructure steps, there is no "Agregado" prefix here; the
        // folder is just the plural name.
        var messageDir = _fileSystem.Path.Combine(
            _fileSystem.Path.GetDirectoryName(project.AbsolutePath)!,
            moduleName,
            aggregateNamePlural);
        _fileSystem.Directory.CreateDirectory(messageDir);

        var aggregateInfo = new MessageAggregateInfo(
            rootNamespace,
            moduleName,
            aggregateName,
            "int");

        // Takes the directory as a parameter so one helper writes into the message folder and both
        // subfolders.
        void CreateFile<TTemplate>(string directory, string fileName)
            where TTemplate : IAggregateTemplate<MessageAggregateInfo>
        {
            var content = TTemplate.CreateAndTransformText(aggregateInfo);
            var path = _fileSystem.Path.Combine(directory, fileName);
            _fileSystem.File.WriteAllText(path, content);
            _console.MarkupLine(
                Strings.InfoFileCreated,
                currentDir,
                path[(currentDir.Length + 1)..]);
        }

        CreateFile<AddCommand>(messageDir, $"Cadastrar{aggregateName}.cs");
        CreateFile<AddWithIdentityCommand>(messageDir, $"Cadastrar{aggregateName}ComIdentidade.cs");
        CreateFile<ChangeCommand>(messageDir, $"Alterar{aggregateName}.cs");
        CreateFile<CommandNotifications>(messageDir, $"Avisos{aggregateName}.cs");
        CreateFile<CountQuery>(messageDir, $"Contar{aggregateNamePlural}.cs");
        CreateFile<GetOneQuery>(messageDir, $"Obter{aggregateName}.cs");
        CreateFile<GetPageQuery>(messageDir, $"ObterTodos{aggregateNamePlural}.cs");
        CreateFile<RemoveCommand>(messageDir, $"Descadastrar{aggregateName}.cs");

        // Each subfolder is created before its files, because on a standard file system
        // WriteAllText throws when the parent folder does not exist.
        var dataDir = _fileSystem.Path.Combine(messageDir, "Dados");
        _fileSystem.Directory.CreateDirectory(dataDir);

        CreateFile<EntityData>(dataDir, $"{aggregateName}.cs");
        CreateFile<EntityIdentityData>(dataDir, $"Identidade{aggregateName}.cs");

        var eventsDir = _fileSystem.Path.Combine(messageDir, "Eventos");
        _fileSystem.Directory.CreateDirectory(eventsDir);

        // With aggregate "Invoice" the events are InvoiceCadastrado.cs, InvoiceAlterado.cs and
        // InvoiceDescadastrado.cs.
        CreateFile<EntityAddedEvent>(
            eventsDir,
            $"{aggregateName}Cadastrado.cs");
        CreateFile<EntityChangedEvent>(
            eventsDir,
            $"{aggregateName}Alterado.cs");
        CreateFile<EntityRemovedEvent>(
            eventsDir,
            $"{aggregateName}Descadastrado.cs");

        return Prelude.Unit();
    }
}
