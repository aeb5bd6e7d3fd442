namespace Solribex.DomainTool.Templates.DomainInfra;

[System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
public partial class EntityDatabaseMapping
{
    public override string TransformText()
    {
        var root = ToStringHelper.ToStringWithCulture(Model.RootNamespace);
        var module = ToStringHelper.ToStringWithCulture(Model.ModuleName);
        var name = ToStringHelper.ToStringWithCulture(Model.Name);
        var paramName = ToStringHelper.ToStringWithCulture(ModelParamName);

        Write($$"""
            namespace {{root}}.{{module}}.Agregado{{name}};

            public sealed class Mapeamento{{name}}
            {
                public const string Tabela = "{{paramName}}";

                public const string ColunaIdentidade = "id{{paramName}}";

                public const string ColunaNome = "nome";

                public const string IndiceUnicoNome = "ux_" + Tabela + "_" + ColunaNome;
            }

            """.ReplaceLineEndings("\r\n"));
        return GenerationEnvironment.ToString();
    }
}
