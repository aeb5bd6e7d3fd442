using System.CodeDom.Compiler;
using Raiqub.Generators.T4CodeWriter;

namespace Solribex.DomainTool.Templates.DomainInfra;

[GeneratedCode("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
public class InfraDependencyInjection : CodeWriterBase, IAggregateTemplate<DomainInfraAggregateInfo>
{
    public override string TransformText()
    {
        Write("using System.Collections.Generic;\r\nusing Solribex.Infraestrutura.Database.DataTransfer;\r\nusing Solribex.Infraestrutura.Dependency;\r\nusing ");
        Write(ToStringHelper.ToStringWithCulture(Model.RootNamespace));
        Write(".");
        Write(ToStringHelper.ToStringWithCulture(Model.ModuleName));
        Write(".Agregado");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write(";\r\nusing ");
        Write(ToStringHelper.ToStringWithCulture(Model.ModelsRootNamespace));
        Write(".");
        Write(ToStringHelper.ToStringWithCulture(Model.ModuleName));
        Write(".Agregado");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write(";\r\n\r\nnamespace ");
        Write(ToStringHelper.ToStringWithCulture(Model.RootNamespace));
        Write(".DependencyInversion.Provedores;\r\n\r\npartial class Servicos");
        Write(ToStringHelper.ToStringWithCulture(Model.ModuleName));
        Write("\r\n{\r\n    private static IEnumerable<ContainerRegistration> Obter");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write("()\r\n    {\r\n        yield return CreateSingleton<Servicos");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write(">();\r\n        yield return CreateSingleton<Mapeamento");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write(">();\r\n        yield return CreateSingleton<ModelTableMappingProvider<");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write(", Mapeamento");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write(">>();\r\n        yield return CreateSingleton<Adaptador");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write(">();\r\n        yield return CreateSingleton<Repositorio");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write("Banco>();\r\n    }\r\n}\r\n");
        return GenerationEnvironment.ToString();
    }

    public InfraDependencyInjection(DomainInfraAggregateInfo model)
        : base((new System.Text.StringBuilder()), 4)
    {
        Model = model;
    }

    public DomainInfraAggregateInfo Model { get; }

    public override string GetFileName() => string.Empty;

    public static string CreateAndTransformText(DomainInfraAggregateInfo model)
        => new InfraDependencyInjection(model).TransformText();
}
