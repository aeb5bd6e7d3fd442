/*
 * Tests the steps that choose the solution, context, module and aggregate name, each run against a
 * SampleSolution written to a temporary folder. Each test queues the keys and typed lines on the
 * sample's TestConsole before running, because the prompts read them in order. It then checks the
 * Option the step returns and the text the console printed. The steps chain through SelectMany, so
 * a None from one step ends the chain and the later steps never run. All of it works on the real
 * disk and changes the current directory.
 */
using System.IO.Abstractions;
using Solribex.DomainTool.BuildFiles;
using Solribex.DomainTool.DependencyInjection;
using Solribex.DomainTool.Models;
using Solribex.DomainTool.Steps;

namespace Solribex.DomainTool.Tests;

/// <summary>
/// The steps that choose where and what to create, up to the aggregate's name.
/// </summary>
public class ChoosingStepsTests
{
    /// <summary>
    /// The real disk, shared by every test; SampleSolution turns off parallel runs because the
    /// tests move the current directory.
    /// </summary>
    private static readonly FileSystem FileSystem = new();

    /// <summary>
    /// A fresh step on each call, so two runs in one test read the queued input one after the
    /// other.
    /// </summary>
    private static SelectSolution SelectSolution(SampleSolution sample) => new(sample.Console, new FileDiscovery(FileSystem));

    /// <summary>
    /// Reduces the chosen files to their names joined by commas, so a single file compares as
    /// Some("Vendas.sln") and None stays None.
    /// </summary>
    private static Option<string> Names(Option<IReadOnlyList<IFileInfo>> files)
        => files.Map(list => string.Join(",", list.Select(file => file.Name)));

    /// <summary>
    /// Reads the sample's solution and its contexts as the operator does, up to the context's choice.
    /// </summary>
    private static Option<ContextProjects> SelectContext(SampleSolution sample)
        => new FindProjects(sample.Console).Run([FileSystem.FileInfo.New(Path.Combine(sample.Root, "solucao/Vendas.sln"))])
            .SelectMany(new CategorizeProjects(sample.Console).Run)
            .SelectMany(new SelectContext(sample.Console).Run);

    [Fact]
    public void Start_offers_the_operations_and_quitting_writes_nothing()
    {
        using var sample = new SampleSolution();
        // Taken before the run and compared after it, so any file the run wrote, even outside src,
        // fails the test.
        var before = sample.FilesBelowRoot(".");
        // Down then Enter picks the second entry of the operation menu.
        sample.Console.Input.PushKey(ConsoleKey.DownArrow);
        sample.Console.Input.PushKey(ConsoleKey.Enter);

        sample.Runner().Run();

        Assert.Contains("Which operation do you want to execute?", sample.Console.Output);
        Assert.Contains("Criar agregado", sample.Console.Output);
        Assert.Equal(before, sample.FilesBelowRoot("."));
    }

    [Fact]
    public void The_container_builds_the_runner_and_refuses_what_it_does_not_register()
    {
        var container = new ToolContainer();

        Assert.IsType<Runner>(container.GetService<IRunner>());
        // Two requests give the same instance, so the file discovery is registered once.
        Assert.Same(container.GetService<IFileDiscovery>(), container.GetService<IFileDiscovery>());
        Assert.Equal("Service with type System.String not registered",
            Assert.Throws<InvalidOperationException>(() => container.GetService<string>()).Message);
    }

    [Fact]
    public void The_nearest_solution_is_found_walking_up_from_the_current_folder()
    {
        using var sample = new SampleSolution();
        // The folder is one level below solucao, so the search must climb to find Vendas.sln; a
        // single hit is taken without a prompt.
        Directory.SetCurrentDirectory(sample.Folder("solucao/documentos"));

        Assert.Equal(Some("Vendas.sln"), Names(SelectSolution(sample).Run()));
        Assert.Contains("Arquivo da solução auto selecionada: Vendas.sln", sample.Console.Output);
    }

    [Fact]
    public void Several_solutions_are_offered_together_with_those_in_sibling_folders()
    {
        using var sample = new SampleSolution();
        // A second solution in a sibling of solucao, so it can only be found beside the current
        // folder, not above it.
        File.WriteAllText(Path.Combine(sample.Folder("compras"), "Compras.sln"), "");
        Directory.SetCurrentDirectory(Path.Combine(sample.Root, "solucao"));
        // Down moves to the second offered solution, Space marks it and Enter confirms, so only
        // Compras.sln comes back.
        sample.Console.Input.PushKey(ConsoleKey.DownArrow);
        sample.Console.Input.PushKey(ConsoleKey.Spacebar);
        sample.Console.Input.PushKey(ConsoleKey.Enter);

        Assert.Equal(Some("Compras.sln"), Names(SelectSolution(sample).Run()));
        Assert.Contains("Número de arquivos de solução: 1", sample.Console.Output);
    }

    [Fact]
    public void With_no_solution_found_a_path_is_asked_for_and_a_wrong_one_ends_the_flow()
    {
        using var sample = new SampleSolution();
        Directory.SetCurrentDirectory(sample.Folder("vazio"));
        // Read by the first run: neither vazio nor the root above it holds a solution, so the path
        // is asked for.
        sample.Console.Input.PushTextWithEnter(Path.Combine(sample.Root, "solucao", "Vendas.sln"));
        // Read by the second run: a folder rather than a solution file, so that run gives None.
        sample.Console.Input.PushTextWithEnter(Path.Combine(sample.Root, "vazio"));

        Assert.Equal(Some("Vendas.sln"), Names(SelectSolution(sample).Run()));
        Assert.Equal(None, SelectSolution(sample).Run());
        Assert.Contains("Nenhum arquivo de solução encontrado.", sample.Console.Output);
    }

    [Fact]
    public void Source_projects_are_grouped_by_context_and_a_lone_context_is_taken()
    {
        // Two source projects and one test project; only those under src join the context.
        using var sample = new SampleSolution("src/Vendas.Modelo src/Vendas.Mensagens testes/Vendas.Testes");

        var context = SelectContext(sample).Value();

        Assert.Equal("Vendas", context.Name);
        // The source projects keep the order in which the solution lists them.
        Assert.Equal(["Vendas.Modelo", "Vendas.Mensagens"], context.Source.All.Select(p => p.ProjectName));
        // The count covers all three projects, the test project included.
        Assert.Contains("Encontrados 3 projetos", sample.Console.Output);
        Assert.Contains("Nome do contexto auto selecionado: Vendas", sample.Console.Output);
    }

    [Fact]
    public void Several_contexts_are_offered_and_none_ends_the_flow()
    {
        using (var sample = new SampleSolution("src/Vendas.Modelo src/Compras.Modelo"))
        {
            // Down then Enter picks the second context; the result is Compras, so Vendas, listed
            // first in the solution, is offered first.
            sample.Console.Input.PushKey(ConsoleKey.DownArrow);
            sample.Console.Input.PushKey(ConsoleKey.Enter);

            Assert.Equal(Some("Compras"), SelectContext(sample).Map(context => context.Name));
            Assert.Contains("Nome do contexto selecionado: Compras", sample.Console.Output);
        }

        // Only a test project, so no context is found.
        using (var sample = new SampleSolution("testes/Vendas.Testes"))
        {
            Assert.Equal(None, SelectContext(sample));
            Assert.Contains("Contexto não encontrado.", sample.Console.Output);
        }
    }

    [Fact]
    public void Existing_modules_are_offered_after_the_new_module_choice()
    {
        using var sample = new SampleSolution("src/Vendas.Modelo src/Vendas.Mensagens");
        // ModuloVendas exists in both projects but is offered once; Dados does not start with
        // Modulo and is left out.
        sample.Folder("src/Vendas.Modelo/ModuloVendas");
        sample.Folder("src/Vendas.Mensagens/ModuloCompras");
        sample.Folder("src/Vendas.Mensagens/ModuloVendas");
        sample.Folder("src/Vendas.Mensagens/Dados");
        // The menu begins with <Novo>, then ModuloCompras and ModuloVendas, so two Downs reach
        // ModuloVendas.
        sample.Console.Input.PushKey(ConsoleKey.DownArrow);
        sample.Console.Input.PushKey(ConsoleKey.DownArrow);
        sample.Console.Input.PushKey(ConsoleKey.Enter);

        var modules = new FindModules(sample.Console, new FileDiscovery(FileSystem)).Run(SelectContext(sample).Value());

        Assert.Equal(["ModuloCompras", "ModuloVendas"], modules.Value());
        Assert.Equal(Some("ModuloVendas"), modules.SelectMany(new SelectModule(sample.Console).Run));
        Assert.Contains("<Novo>", sample.Console.Output);
    }

    [Fact]
    public void A_new_module_name_is_asked_again_until_it_starts_with_Modulo_and_has_no_space()
    {
        using var sample = new SampleSolution();
        // With an empty module list the name is typed directly; "Vendas" lacks the Modulo prefix
        // and "Modulo Vendas" has a space, so two refusals come before the third line is taken.
        sample.Console.Input.PushTextWithEnter("Vendas");
        sample.Console.Input.PushTextWithEnter("Modulo Vendas");
        sample.Console.Input.PushTextWithEnter("ModuloVendas");

        Assert.Equal(Some("ModuloVendas"), new SelectModule(sample.Console).Run([]));
        // Splitting on the message gives one more piece than there are occurrences.
        Assert.Equal(2, sample.Console.Output.Split("Nome de módulo inválido.").Length - 1);
    }

    [Fact]
    public void The_aggregate_name_is_asked_again_while_it_has_a_space_or_already_exists()
    {
        using var sample = new SampleSolution("src/Vendas.Modelo src/Vendas.Mensagens");
        // The same aggregate folder in both projects is reported once.
        sample.Folder("src/Vendas.Modelo/ModuloVendas/AgregadoCliente");
        sample.Folder("src/Vendas.Mensagens/ModuloVendas/AgregadoCliente");
        // "cliente" differs from the existing Cliente only in case and is still refused, as is
        // "Novo Pedido" with its space.
        sample.Console.Input.PushTextWithEnter("cliente");
        sample.Console.Input.PushTextWithEnter("Novo Pedido");
        sample.Console.Input.PushTextWithEnter("Pedido");

        var aggregates = new FindAggregates(sample.Console, new FileDiscovery(FileSystem))
            .Run(SelectContext(sample).Value(), "ModuloVendas");

        Assert.Equal(["AgregadoCliente"], aggregates.Value());
        Assert.Equal(Some("Pedido"), aggregates.SelectMany(new DefineNewAggregateName(sample.Console).Run));
        // The message is matched exactly as the tool prints it.
        Assert.Equal(2, sample.Console.Output.Split("Nome de agrgeado inválido.").Length - 1);
    }
}
