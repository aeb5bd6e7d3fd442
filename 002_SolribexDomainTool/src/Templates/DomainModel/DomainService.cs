namespace Solribex.DomainTool.Templates.DomainModel;

[System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
public class DomainService : Raiqub.Generators.T4CodeWriter.CodeWriterBase, IAggregateTemplate<DomainAggregateInfo>
{
    public DomainService(DomainAggregateInfo model) : base(new System.Text.StringBuilder(), 4)
    {
        Model = model;
    }

    public DomainAggregateInfo Model { get; }

    private string ModelParamName => $"{char.ToLower(Model.Name[0])}{Model.Name.AsSpan(1)}";

    public override string TransformText()
    {
        var root = ToStringHelper.ToStringWithCulture(Model.RootNamespace);
        var module = ToStringHelper.ToStringWithCulture(Model.ModuleName);
        var name = ToStringHelper.ToStringWithCulture(Model.Name);

        Write($$"""
            using System.Collections.Generic;
            using System.Threading.Tasks;
            using Solribex.Estrutura.Modelo;
            using Solribex.Framework.Modelo;
            using {{root}}.{{module}}.Agregado{{name}}.Avisos;

            namespace {{root}}.{{module}}.Agregado{{name}};

            public class Servicos{{name}} : ServicosDominio
            {
                private readonly Repositorio{{name}} repositorio{{name}};

                public Servicos{{name}}(Repositorio{{name}} repositorio{{name}})
                {
                    this.repositorio{{name}} = repositorio{{name}};
                }

                public int Order => 1000;

                public async Task InicializarRepositorio(WorkContext? context, bool debug = true)
                {
                    await repositorio{{name}}.CriarEstrutura(context).NoSync();
                    foreach (var agregado in ObterValoresIniciais())
                    {
                        await repositorio{{name}}.Adicionar(agregado, context).NoSync();
                    }
                }

                private static IEnumerable<{{name}}> ObterValoresIniciais() => [];
            }

            """.ReplaceLineEndings("\r\n"));
        return GenerationEnvironment.ToString();
    }

    public override string GetFileName() => string.Empty;

    public static string CreateAndTransformText(DomainAggregateInfo model) => new DomainService(model).TransformText();
}
