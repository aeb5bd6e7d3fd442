/*
 * Tests the four steps that write an aggregate's files, and the templates they write from. The
 * end-to-end cases run the whole operator on a SampleSolution, then list the .cs files under src
 * and compare them with the expected paths. The template cases call CreateAndTransformText with
 * fixed aggregate data and look for substrings. This checks that a name one template emits is the
 * name another refers to, such as the mapping constants the adapter reads or the repository
 * methods the service calls. Further cases cover a missing project, a project with no root
 * namespace, and the plural used for folder names.
 */
using System.Text.RegularExpressions;
using Solribex.DomainTool.Humanize;
using Solribex.DomainTool.Templates.DomainInfra;
using Solribex.DomainTool.Templates.DomainModel;
using Solribex.DomainTool.Templates.Messages;

namespace Solribex.DomainTool.Tests;

/// <summary>
/// The four steps that write the aggregate's files, and the templates they write them from.
/// </summary>
public class WritingStepsTests
{
    /// <summary>
    /// Root namespace, module, aggregate name and identity type; a two-word name shows how the
    /// templates lower only the first letter, as in itemPedido.
    /// </summary>
    private static readonly DomainAggregateInfo Domain = new("Vendas.Modelo", "ModuloVendas", "ItemPedido", "int");

    /// <summary>
    /// The fifth value is the models' root namespace, which the adapter imports the aggregate from.
    /// </summary>
    private static readonly DomainInfraAggregateInfo Infra =
        new("Vendas.Modelo.Infraestrutura", "ModuloVendas", "ItemPedido", "int", "Vendas.Modelo");

    /// <summary>
    /// Answers the prompts of a context with no modules: a new module, then the aggregate's name.
    /// </summary>
    private static void AnswerModuleAndName(SampleSolution sample)
    {
        // The context has no modules yet, so the module name is typed directly, without a menu.
        sample.Console.Input.PushTextWithEnter("ModuloVendas");
        sample.Console.Input.PushTextWithEnter("Pedido");
    }

    [Fact]
    public void Creating_an_aggregate_writes_every_file_under_the_names_the_others_use()
    {
        using var sample = new SampleSolution();
        // Enter picks the first operation; with one solution and one context, both are taken
        // without a prompt.
        sample.Console.Input.PushKey(ConsoleKey.Enter);
        AnswerModuleAndName(sample);

        sample.Runner().Run();

        const string model = "src/Vendas.Modelo/ModuloVendas/AgregadoPedido/";
        const string infra = "src/Vendas.Modelo.Infraestrutura/";
        // The messages folder takes the plural of the aggregate, Pedidos, while the model folder
        // is AgregadoPedido.
        const string messages = "src/Vendas.Mensagens/ModuloVendas/Pedidos/";
        string[] expected =
        [
            .. "IdentidadePedido Pedido RepositorioLeituraPedido RepositorioPedido ServicosPedido".Split(' ').Select(n => model + n),
            .. "AvisoIdentidadePedido IdentidadePedidoJaExiste PedidoNaoEncontrado NomePedidoJaExiste".Split(' ').Select(n => model + "Avisos/" + n),
            .. "MapeamentoPedido AdaptadorPedido RepositorioPedidoBanco".Split(' ').Select(n => infra + "ModuloVendas/AgregadoPedido/" + n),
            infra + "DependencyInversion/Provedores/ServicosModuloVendas.Pedido",
            .. ("CadastrarPedido CadastrarPedidoComIdentidade AlterarPedido AvisosPedido ContarPedidos ObterPedido " +
                "ObterTodosPedidos DescadastrarPedido").Split(' ').Select(n => messages + n),
            .. "Pedido IdentidadePedido".Split(' ').Select(n => messages + "Dados/" + n),
            .. "PedidoCadastrado PedidoAlterado PedidoDescadastrado".Split(' ').Select(n => messages + "Eventos/" + n),
            .. "AdaptadorIdentidadePedido AdaptadorPedido".Split(' ').Select(n => "src/Vendas.CasosDeUso/ModuloVendas/Pedidos/Adaptadores/" + n),
        ];
        // Relative to the root, with forward slashes and in ordinal order, the same form as the
        // expected list once it is sorted.
        var written = sample.FilesBelowRoot("src").Where(file => file.EndsWith(".cs")).ToArray();

        Assert.Equal(expected.Select(file => file + ".cs").Order(StringComparer.Ordinal), written);
        foreach (var file in written.Where(file => !file.Contains("Provedores")))
        {
            var type = Path.GetFileNameWithoutExtension(file);
            // The \b stops a type whose name only begins with the file's name from passing.
            Assert.Matches($@"(class|interface|enum) {type}\b", File.ReadAllText(Path.Combine(sample.Root, file)));
            Assert.Contains($"Criado arquivo: {file}", sample.Console.Output);
        }
    }

    [Fact]
    public void The_repository_interfaces_agree_with_the_domain_service_and_the_database_repository()
    {
        var readOnly = ReadOnlyRepository.CreateAndTransformText(Domain);
        // EntityRepository exists in both the DomainModel and DomainInfra template namespaces, so
        // each use is qualified.
        var repository = Templates.DomainModel.EntityRepository.CreateAndTransformText(Domain);
        var service = DomainService.CreateAndTransformText(Domain);
        var database = Templates.DomainInfra.EntityRepository.CreateAndTransformText(Infra);

        Assert.Contains("namespace Vendas.Modelo.ModuloVendas.AgregadoItemPedido;", readOnly);
        Assert.Contains("namespace Vendas.Modelo.ModuloVendas.AgregadoItemPedido;", repository);
        Assert.Contains("public interface RepositorioItemPedido : RepositorioLeituraItemPedido", repository);
        Assert.Contains("repositorioItemPedido.CriarEstrutura(context)", service);
        Assert.Contains("Task CriarEstrutura(WorkContext? context);", repository);
        Assert.Contains("repositorioItemPedido.Adicionar(agregado, context)", service);
        Assert.Contains("Task Adicionar(ItemPedido itemPedido, WorkContext? context);", repository);
        // The templates end their lines with \r\n, so the break inside the base list is matched as
        // \r\n followed by four spaces.
        Assert.Contains("BancoDadosRepositorioBaseComNome<ItemPedido, IdentidadeItemPedido>,\r\n    RepositorioItemPedido", database);
        // Each method name in the two interfaces is preceded by a space and followed by "(". Read
        // interface first, the list must be its five methods then the four writing ones, with
        // nothing extra.
        Assert.Equal(
            ["Existe", "ExisteNome", "ContarTodos", "ObterUm", "ObterTodos", "CriarEstrutura", "Adicionar", "Alterar", "Remover"],
            Regex.Matches(readOnly + repository, @"\s(\w+)\(").Select(m => m.Groups[1].Value));
    }

    [Fact]
    public void The_notifications_live_where_the_identity_imports_them_and_compare_as_stated()
    {
        var identity = AggregateIdentity.CreateAndTransformText(Domain);
        var notification = NotificationIdentity.CreateAndTransformText(Domain);
        var identityExists = NotificationIdentityExists.CreateAndTransformText(Domain);
        var notFound = NotificationNotFound.CreateAndTransformText(Domain);
        var nameExists = NotificationNameExists.CreateAndTransformText(Domain);

        // The identity imports the Avisos namespace, so every notification must be declared there.
        Assert.Contains("using Vendas.Modelo.ModuloVendas.AgregadoItemPedido.Avisos;", identity);
        Assert.All([notification, identityExists, notFound, nameExists],
            text => Assert.Contains("namespace Vendas.Modelo.ModuloVendas.AgregadoItemPedido.Avisos;", text));
        Assert.Contains("public abstract class AvisoIdentidadeItemPedido", notification);
        Assert.Contains("=> other is not null && Identidade == other.Identidade;", notification);
        Assert.Contains("GetHashCode() => Identidade.GetHashCode();", notification);
        Assert.Contains("class IdentidadeItemPedidoJaExiste : AvisoIdentidadeItemPedido", identityExists);
        Assert.Contains("class ItemPedidoNaoEncontrado : AvisoIdentidadeItemPedido", notFound);
        // Only the class and its constructor are public; Identidade comes from the base class.
        Assert.Equal(2, Regex.Count(notFound, @"\bpublic\b"));
        // Ordinal comparison, so names that differ only in case make distinct notifications.
        Assert.Contains("string.Equals(Nome, other.Nome, StringComparison.Ordinal)", nameExists);
        Assert.Contains("StringComparer.Ordinal.GetHashCode(Nome)", nameExists);
    }

    [Fact]
    public void The_identities_equal_only_their_own_type_and_read_back_their_identity_type()
    {
        var identity = AggregateIdentity.CreateAndTransformText(Domain);
        // A long identity type, so the read-back cast must follow the model's type rather than a
        // fixed one.
        var data = EntityIdentityData.CreateAndTransformText(new("Vendas.Mensagens", "ModuloVendas", "ItemPedido", "long"));

        // Equals(object) accepts only the same identity type.
        Assert.All([identity, data],
            text => Assert.Contains("return obj is IdentidadeItemPedido other && Equals(other);", text));
        Assert.Contains("Valor = (long)info.GetValue(nameof(Valor), typeof(long))!;", data);
        Assert.Contains("using System.Globalization;", data);
    }

    [Fact]
    public void The_mapping_names_the_table_and_columns_that_the_adapter_and_registration_use()
    {
        var mapping = EntityDatabaseMapping.CreateAndTransformText(Infra);
        var adapter = EntityDatabaseAdapter.CreateAndTransformText(Infra);
        var registration = InfraDependencyInjection.CreateAndTransformText(Infra);

        Assert.Contains("public sealed class MapeamentoItemPedido", mapping);
        Assert.Contains("Tabela = \"itemPedido\";", mapping);
        // The column is "id" joined to the lowered name, with no capital: "iditemPedido".
        Assert.Contains("ColunaIdentidade = \"iditemPedido\";", mapping);
        Assert.Contains("ColunaNome = \"nome\";", mapping);
        // Concatenated in the generated code, so with this table it comes to "ux_itemPedido_nome".
        Assert.Contains("IndiceUnicoNome = \"ux_\" + Tabela + \"_\" + ColunaNome;", mapping);
        Assert.Contains("[MapeamentoItemPedido.ColunaIdentidade] = agregado.Identidade.Valor", adapter);
        Assert.Contains("registro[MapeamentoItemPedido.ColunaNome]", adapter);
        Assert.Contains("ModelTableMappingProvider<ItemPedido, MapeamentoItemPedido>", registration);
        // Mapping and adapter share a namespace, so the adapter reaches MapeamentoItemPedido
        // without a using.
        Assert.All([mapping, adapter],
            text => Assert.Contains("namespace Vendas.Modelo.Infraestrutura.ModuloVendas.AgregadoItemPedido;", text));
    }

    [Fact]
    public void A_missing_project_is_warned_about_and_the_flow_goes_on()
    {
        // No Mensagens project in this solution.
        using var sample = new SampleSolution("src/Vendas.Modelo src/Vendas.Modelo.Infraestrutura src/Vendas.CasosDeUso");
        AnswerModuleAndName(sample);

        // The operator still ends with a value, so a missing messages project does not stop the
        // flow.
        Assert.Equal(Some(Unit()), sample.CreateAggregateOperator().Run());
        Assert.Equal(2, Regex.Count(sample.Console.Output, "Não foi possível localizar mensagens."));
        Assert.Contains("src/Vendas.Modelo.Infraestrutura/ModuloVendas/AgregadoPedido/AdaptadorPedido.cs",
            sample.FilesBelowRoot("src"));
        // Even with its project present, the use-case project gets no .cs file when the messages
        // project is missing.
        Assert.DoesNotContain(sample.FilesBelowRoot("src/Vendas.CasosDeUso"), file => file.EndsWith(".cs"));
    }

    [Fact]
    public void A_project_without_a_root_namespace_ends_the_flow()
    {
        // The "!" writes Vendas.Modelo's project without an SDK, so it has no RootNamespace.
        using var sample = new SampleSolution("src/Vendas.Modelo! src/Vendas.Modelo.Infraestrutura");
        AnswerModuleAndName(sample);

        Assert.Equal(None, sample.CreateAggregateOperator().Run());
        Assert.Contains("Namespace raíz não definido.", sample.Console.Output);
        // Nothing is written, not even to the infrastructure project, which has its SDK.
        Assert.DoesNotContain(sample.FilesBelowRoot("src"), file => file.EndsWith(".cs"));
    }

    [Theory]
    [InlineData("Pedido", "Pedidos")]
    [InlineData("Produtor", "Produtores")]
    [InlineData("Limão", "Limões")]
    [InlineData("Pão", "Pães")]
    [InlineData("Papel", "Papéis")]
    [InlineData("Item", "Itens")]
    public void Aggregate_names_take_the_Brazilian_plural(string singular, string plural)
    {
        // Covers the endings -or, -ão to -ões or -ães, -el to -éis and -m to -ns, on names already
        // known to be singular.
        Assert.Equal(plural, VocabularyProvider.Brazilian.Pluralize(singular, inputIsKnownToBeSingular: true));
    }
}
