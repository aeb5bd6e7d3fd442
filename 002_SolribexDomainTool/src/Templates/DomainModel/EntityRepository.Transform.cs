namespace Solribex.DomainTool.Templates.DomainModel;

[System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
public partial class EntityRepository
{
    public override string TransformText()
    {
        var root = ToStringHelper.ToStringWithCulture(Model.RootNamespace);
        var module = ToStringHelper.ToStringWithCulture(Model.ModuleName);
        var name = ToStringHelper.ToStringWithCulture(Model.Name);
        var paramName = ToStringHelper.ToStringWithCulture(ModelParamName);

        Write($$"""
            using System.Threading.Tasks;
            using Solribex.Estrutura.Modelo;
            using Solribex.Framework.Modelo;

            namespace {{root}}.{{module}}.Agregado{{name}};

            public interface Repositorio{{name}} : RepositorioLeitura{{name}}
            {
                Task CriarEstrutura(WorkContext? context);

                Task Adicionar({{name}} {{paramName}}, WorkContext? context);

                Task Alterar({{name}} {{paramName}}, WorkContext? context);

                Task Remover(Identidade{{name}} identidade, WorkContext? context);
            }

            """.ReplaceLineEndings("\r\n"));
        return GenerationEnvironment.ToString();
    }
}
