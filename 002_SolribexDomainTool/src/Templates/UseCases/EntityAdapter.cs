using System;
using System.Text;
using Humanizer;
using Raiqub.Generators.T4CodeWriter;
using Solribex.DomainTool.Humanize;

namespace Solribex.DomainTool.Templates.UseCases;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
public class EntityAdapter : CodeWriterBase, IAggregateTemplate<UseCaseAggregateInfo>
{
    public override string TransformText()
    {
        this.Write("using System;\r\nusing System.Collections.Generic;\r\nusing System.Linq;\r\nusing Solribex.Framework.Modelo.Consulta;\r\nusing Solribex.Validation;\r\nusing Agregado = ");
        this.Write(this.ToStringHelper.ToStringWithCulture(Model.ModelsRootNamespace));
        this.Write(".");
        this.Write(this.ToStringHelper.ToStringWithCulture(Model.ModuleName));
        this.Write(".Agregado");
        this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
        this.Write(".");
        this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
        this.Write(";\r\nusing Mensagem = ");
        this.Write(this.ToStringHelper.ToStringWithCulture(Model.MessagesRootNamespace));
        this.Write(".");
        this.Write(this.ToStringHelper.ToStringWithCulture(Model.ModuleName));
        this.Write(".");
        this.Write(this.ToStringHelper.ToStringWithCulture(ModelPluralName));
        this.Write(".Dados.");
        this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
        this.Write(";\r\n\r\nnamespace ");
        this.Write(this.ToStringHelper.ToStringWithCulture(Model.RootNamespace));
        this.Write(".");
        this.Write(this.ToStringHelper.ToStringWithCulture(Model.ModuleName));
        this.Write(".");
        this.Write(this.ToStringHelper.ToStringWithCulture(ModelPluralName));
        this.Write(".Adaptadores;\r\n\r\npublic static class Adaptador");
        this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
        this.Write("\r\n{\r\n    public static PaginaResultado<Mensagem> CriarPaginaResultadoDeDados(thi" +
                "s PaginaResultado<Agregado> paginaResultado)\r\n    {\r\n        Requires.NotNull(p" +
                "aginaResultado, nameof(paginaResultado));\r\n        return new PaginaResultado<M" +
                "ensagem>(paginaResultado.Itens.CriarDados(), paginaResultado.NumeroPagina, pagin" +
                "aResultado.UltimaPagina);\r\n    }\r\n\r\n    public static ReadOnlyMemory<Mensagem> Cria" +
                "rDados(this ReadOnlyMemory<Agregado> ");
        this.Write(this.ToStringHelper.ToStringWithCulture(ModelListParamName));
        this.Write(")\r\n    {\r\n        return ");
        this.Write(this.ToStringHelper.ToStringWithCulture(ModelListParamName));
        this.Write(".ConvertAll(CriarDado);\r\n    }\r\n\r\n    public static Mensagem CriarDado(this Agrega" +
                "do ");
        this.Write(this.ToStringHelper.ToStringWithCulture(ModelParamName));
        this.Write(")\r\n    {\r\n        Requires.NotNull(");
        this.Write(this.ToStringHelper.ToStringWithCulture(ModelParamName));
        this.Write(", nameof(");
        this.Write(this.ToStringHelper.ToStringWithCulture(ModelParamName));
        this.Write("));\r\n\r\n        return new Mensagem(\r\n            ");
        this.Write(this.ToStringHelper.ToStringWithCulture(ModelParamName));
        this.Write(".Identidade.CriarDado(),\r\n            ");
        this.Write(this.ToStringHelper.ToStringWithCulture(ModelParamName));
        this.Write(".Nome);\r\n    }\r\n}\r\n");
        return this.GenerationEnvironment.ToString();
    }
    
    public EntityAdapter(UseCaseAggregateInfo model) : 
            base(new StringBuilder(), 4)
    {
        this.Model = model;
    }
    
    private UseCaseAggregateInfo Model { get; }
    
    private string ModelPluralName => VocabularyProvider.Brazilian.Pluralize(Model.Name, true);
    
    private string ModelListParamName => $"{char.ToLower(Model.Name[0])}{ModelPluralName.AsSpan(1)}";
    
    private string ModelParamName => $"{char.ToLower(Model.Name[0])}{Model.Name.AsSpan(1)}";
    
    public override string GetFileName() => string.Empty;
    public static string CreateAndTransformText(UseCaseAggregateInfo model) => new EntityAdapter(model).TransformText();
}
