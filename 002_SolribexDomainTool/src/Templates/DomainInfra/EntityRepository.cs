using System.CodeDom.Compiler;
using Raiqub.Generators.T4CodeWriter;

namespace Solribex.DomainTool.Templates.DomainInfra;

[GeneratedCode("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
public class EntityRepository : CodeWriterBase, IAggregateTemplate<DomainInfraAggregateInfo>
{
    public override string TransformText()
    {
        Write("using System.Threading.Tasks;\r\nusing Solribex.Dominio.Infraestrutura.BancoDados;\r\nusing Solribex.Estrutura.Modelo.Infraestrutura;\r\nusing Solribex.Framework.Modelo;\r\nusing Solribex.Framework.Modelo.Consulta;\r\nusing Solribex.Infraestrutura.Database.DataAccess;\r\nusing Solribex.Infraestrutura.Database.RepositoryServicing;\r\nusing Solribex.Infraestrutura.Database.RepositoryServicing.Factories;\r\nusing Solribex.Infraestrutura.Database.Sql;\r\nusing ");
        Write(ToStringHelper.ToStringWithCulture(Model.ModelsRootNamespace));
        Write(".");
        Write(ToStringHelper.ToStringWithCulture(Model.ModuleName));
        Write(".Agregado");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write(";\r\n\r\nnamespace ");
        Write(ToStringHelper.ToStringWithCulture(Model.RootNamespace));
        Write(".");
        Write(ToStringHelper.ToStringWithCulture(Model.ModuleName));
        Write(".Agregado");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write(";\r\n\r\npublic sealed class Repositorio");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write("Banco\r\n    : BancoDadosRepositorioBaseComNome<");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write(", Identidade");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write(">,\r\n    Repositorio");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write("\r\n{\r\n    public Repositorio");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write("Banco(\r\n        CreateTableIfNotExistsFactory<");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write("> createTableFactory,\r\n        CreateTableIndexesFactory<");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write("> createTableIndexesFactory,\r\n        ExistsFactory<");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write(", Identidade");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write("> existsFactory,\r\n        NameExistsFactory<");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write("> nameExistsFactory,\r\n        CountAllFactory<");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write("> countAllFactory,\r\n        InsertOneFactory<");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write("> insertOneFactory,\r\n        FindOneFactory<");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write(", Identidade");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write("> findOneFactory,\r\n        FindAllFactory<");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write("> findAllFactory,\r\n        UpdateOneFactory<");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write("> updateOneFactory,\r\n        DeleteOneFactory<");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write(", Identidade");
        Write(ToStringHelper.ToStringWithCulture(Model.Name));
        Write("> deleteOneFactory,\r\n        ConnectionManager connectionManager)\r\n        : base(\r\n            createTableFactory,\r\n            createTableIndexesFactory,\r\n            existsFactory,\r\n            nameExistsFactory,\r\n            countAllFactory,\r\n            insertOneFactory,\r\n            findOneFactory,\r\n            findAllFactory,\r\n            updateOneFactory,\r\n            deleteOneFactory,\r\n            connectionManager)\r\n    {\r\n    }\r\n}\r\n");
        return GenerationEnvironment.ToString();
    }

    public EntityRepository(DomainInfraAggregateInfo model)
        : base((new System.Text.StringBuilder()), 4)
    {
        Model = model;
    }

    public DomainInfraAggregateInfo Model { get; }

    public override string GetFileName() => string.Empty;

    public static string CreateAndTransformText(DomainInfraAggregateInfo model)
        => new EntityRepository(model).TransformText();
}
