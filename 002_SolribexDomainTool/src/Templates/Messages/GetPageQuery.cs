using System.Text;
using Raiqub.Generators.T4CodeWriter;
using Solribex.DomainTool.Humanize;

namespace Solribex.DomainTool.Templates.Messages;

/// <summary>
/// Gera a consulta paginada de entidades de mensagens.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
public class GetPageQuery : CodeWriterBase, IAggregateTemplate<MessageAggregateInfo>
{
    public GetPageQuery(MessageAggregateInfo model)
        : base(new StringBuilder(), 4) => Model = model;

    public MessageAggregateInfo Model { get; }

    private string ModelPluralName => VocabularyProvider.Brazilian.Pluralize(Model.Name, true);

    public static string CreateAndTransformText(MessageAggregateInfo model) => new GetPageQuery(model).TransformText();

    public override string GetFileName() => string.Empty;

    public override string TransformText()
    {
        var rootNamespace = ToStringHelper.ToStringWithCulture(Model.RootNamespace);
        var moduleName = ToStringHelper.ToStringWithCulture(Model.ModuleName);
        var pluralName = ToStringHelper.ToStringWithCulture(ModelPluralName);
        var name = ToStringHelper.ToStringWithCulture(Model.Name);

        Write($$"""
            using System;
            using System.Runtime.Serialization;
            using Solribex.Domain.Application.Messaging;
            using Solribex.Dominio.Modelo.Consulta;
            using Solribex.Maquina.Mensagens.ModuloCapacidade.Dispositivos.Dados;
            using {{rootNamespace}}.{{moduleName}}.{{pluralName}}.Dados;

            namespace {{rootNamespace}}.{{moduleName}}.{{pluralName}};

            [Serializable]
            public sealed class ObterTodos{{pluralName}} : RequisicaoDispositivoPaginada, Query<Result<PaginaResultado<{{name}}>, Avisos{{name}}>>
            {
                public ObterTodos{{pluralName}}(IdentidadeDispositivo solicitante, int numeroPagina, int tamanhoPagina = TamanhoPaginaPadrao)
                     : base(solicitante, numeroPagina, tamanhoPagina)
                {
                }

                private ObterTodos{{pluralName}}()
                {
                }

                private ObterTodos{{pluralName}}(SerializationInfo info, StreamingContext context)
                   : base(info, context)
                {
                }

                protected override void GetObjectData(SerializationInfo info, StreamingContext context)
                {
                    base.GetObjectData(info, context);
                }
            }

            """.ReplaceLineEndings("\r\n"));
        return GenerationEnvironment.ToString();
    }
}
