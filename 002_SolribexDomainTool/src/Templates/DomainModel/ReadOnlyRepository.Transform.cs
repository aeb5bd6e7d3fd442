namespace Solribex.DomainTool.Templates.DomainModel;

[System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
public partial class ReadOnlyRepository
{
    public override string TransformText()
    {
        var root = ToStringHelper.ToStringWithCulture(Model.RootNamespace);
        var module = ToStringHelper.ToStringWithCulture(Model.ModuleName);
        var name = ToStringHelper.ToStringWithCulture(Model.Name);

        Write($$"""
            using System.Threading.Tasks;
            using Solribex.Estrutura.Modelo;
            using Solribex.Framework.Modelo;
            using Solribex.Framework.Modelo.Consulta;

            namespace {{root}}.{{module}}.Agregado{{name}};

            public interface RepositorioLeitura{{name}}
            {
                Task<bool> Existe(Identidade{{name}} identidade, WorkContext? context);

                Task<bool> ExisteNome(string nome, WorkContext? context);

                Task<long> ContarTodos(WorkContext? context);

                Task<{{name}}?> ObterUm(Identidade{{name}} identidade, WorkContext? context);

                Task<PaginaResultado<{{name}}>> ObterTodos(int numeroPagina, int tamanhoPagina, WorkContext? context);
            }

            """.ReplaceLineEndings("\r\n"));
        return GenerationEnvironment.ToString();
    }
}
