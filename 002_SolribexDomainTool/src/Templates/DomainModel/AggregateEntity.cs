namespace Solribex.DomainTool.Templates.DomainModel;

[System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
public class AggregateEntity : Raiqub.Generators.T4CodeWriter.CodeWriterBase, IAggregateTemplate<DomainAggregateInfo>
{
    public AggregateEntity(DomainAggregateInfo model) : base(new System.Text.StringBuilder(), 4)
    {
        Model = model;
    }

    public DomainAggregateInfo Model { get; }

    public override string TransformText()
    {
        var root = ToStringHelper.ToStringWithCulture(Model.RootNamespace);
        var module = ToStringHelper.ToStringWithCulture(Model.ModuleName);
        var name = ToStringHelper.ToStringWithCulture(Model.Name);

        Write($$"""
            using Solribex.Framework.Modelo;
            using Solribex.Validation;

            namespace {{root}}.{{module}}.Agregado{{name}};

            public class {{name}} : EntityBase<Identidade{{name}}>
            {
                public {{name}}(Identidade{{name}} identidade)
                   : base(identidade)
                {
                    Nome = string.Empty;
                }

                public {{name}}(
                    Identidade{{name}} identidade,
                    string nome)
                    : base(identidade)
                {
                    AlterarNome(nome);
                }

                public Identidade{{name}} Identidade => Identity;

                public string Nome { get; private set; }

                public DomainEvent AlterarNome(string novoNome)
                {
                    Requires.NotNull(novoNome, nameof(novoNome));
                    if (Nome == novoNome)
                        return AlteracaoRealizada.SemMudancas;

                    Nome = novoNome;
                    return AlteracaoRealizada.Corretamente;
                }
            }

            """.ReplaceLineEndings("\r\n"));
        return GenerationEnvironment.ToString();
    }

    public override string GetFileName() => string.Empty;

    public static string CreateAndTransformText(DomainAggregateInfo model) => new AggregateEntity(model).TransformText();
}
