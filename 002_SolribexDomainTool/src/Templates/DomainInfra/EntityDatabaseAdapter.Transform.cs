namespace Solribex.DomainTool.Templates.DomainInfra;

[System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
public partial class EntityDatabaseAdapter
{
    public override string TransformText()
    {
        var root = ToStringHelper.ToStringWithCulture(Model.RootNamespace);
        var modelsRoot = ToStringHelper.ToStringWithCulture(Model.ModelsRootNamespace);
        var module = ToStringHelper.ToStringWithCulture(Model.ModuleName);
        var name = ToStringHelper.ToStringWithCulture(Model.Name);
        var identityType = ToStringHelper.ToStringWithCulture(Model.IdentityType);

        Write($$"""
            using System.Collections.Generic;
            using System.Data;
            using Solribex.Estrutura.Modelo;
            using {{modelsRoot}}.{{module}}.Agregado{{name}};

            namespace {{root}}.{{module}}.Agregado{{name}};

            public sealed class Adaptador{{name}}
            {
                public IReadOnlyDictionary<string, object?> CriarParametros({{name}} agregado) => new Dictionary<string, object?>
                {
                    [Mapeamento{{name}}.ColunaIdentidade] = agregado.Identidade.Valor,
                    [Mapeamento{{name}}.ColunaNome] = agregado.Nome,
                };

                public CreationResult<Identidade{{name}}> CriarIdentidade(IDataRecord registro)
                    => Identidade{{name}}.Criar(({{identityType}})registro[Mapeamento{{name}}.ColunaIdentidade]);

                public {{name}} CriarModelo(Identidade{{name}} identidade, IDataRecord registro)
                    => new {{name}}(identidade, (string)registro[Mapeamento{{name}}.ColunaNome]);
            }

            """.ReplaceLineEndings("\r\n"));
        return GenerationEnvironment.ToString();
    }
}
