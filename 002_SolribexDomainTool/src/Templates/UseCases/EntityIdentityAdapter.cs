using System.Text;
using Humanizer;
using Raiqub.Generators.T4CodeWriter;
using Solribex.DomainTool.Humanize;

namespace Solribex.DomainTool.Templates.UseCases;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
public class EntityIdentityAdapter : CodeWriterBase, IAggregateTemplate<UseCaseAggregateInfo>
{
    public override string TransformText()
    {
        this.Write("using Solribex.Estrutura.Modelo;\r\nusing Solribex.Validation;\r\nusing IdentidadeDomin" +
                "io = ");
        this.Write(this.ToStringHelper.ToStringWithCulture(Model.ModelsRootNamespace));
        this.Write(".");
        this.Write(this.ToStringHelper.ToStringWithCulture(Model.ModuleName));
        this.Write(".Agregado");
        this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
        this.Write(".Identidade");
        this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
        this.Write(";\r\nusing IdentidadeMensagem = ");
        this.Write(this.ToStringHelper.ToStringWithCulture(Model.MessagesRootNamespace));
        this.Write(".");
        this.Write(this.ToStringHelper.ToStringWithCulture(Model.ModuleName));
        this.Write(".");
        this.Write(this.ToStringHelper.ToStringWithCulture(ModelPluralName));
        this.Write(".Dados.Identidade");
        this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
        this.Write(";\r\n\r\nnamespace ");
        this.Write(this.ToStringHelper.ToStringWithCulture(Model.RootNamespace));
        this.Write(".");
        this.Write(this.ToStringHelper.ToStringWithCulture(Model.ModuleName));
        this.Write(".");
        this.Write(this.ToStringHelper.ToStringWithCulture(ModelPluralName));
        this.Write(".Adaptadores;\r\n\r\npublic static class AdaptadorIdentidade");
        this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
        this.Write("\r\n{\r\n    public static IdentidadeMensagem CriarDado(this IdentidadeDominio mod" +
                "elo)\r\n    {\r\n        Requires.NotNull(modelo, nameof(modelo));\r\n        return" +
                " new IdentidadeMensagem(modelo.Valor);\r\n    }\r\n\r\n    public static CreationResu" +
                "lt<IdentidadeDominio> CriarModelo(this IdentidadeMensagem dado)\r\n    {\r\n        " +
                "Requires.NotNull(dado, nameof(dado));\r\n        return CreationResultFactory.Crea" +
                "teResult(new IdentidadeDominio(dado.Valor));\r\n    }\r\n}\r\n");
        return this.GenerationEnvironment.ToString();
    }
    
    public EntityIdentityAdapter(UseCaseAggregateInfo model) : 
            base(new StringBuilder(), 4)
    {
        this.Model = model;
    }
    
    private UseCaseAggregateInfo Model { get; }
    
    private string ModelPluralName => VocabularyProvider.Brazilian.Pluralize(Model.Name, true);
    public override string GetFileName() => string.Empty;
    public static string CreateAndTransformText(UseCaseAggregateInfo model) => new EntityIdentityAdapter(model).TransformText();
}
