using System.Text;
using Raiqub.Generators.T4CodeWriter;
using Solribex.DomainTool.Humanize;

namespace Solribex.DomainTool.Templates.Messages;

/// <summary>
/// Gera a consulta que obtém uma entidade de mensagens.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
public class GetOneQuery : CodeWriterBase, IAggregateTemplate<MessageAggregateInfo>
{
    public GetOneQuery(MessageAggregateInfo model)
        : base(new StringBuilder(), 4) => Model = model;

    public MessageAggregateInfo Model { get; }

    private string ModelPluralName => VocabularyProvider.Brazilian.Pluralize(Model.Name, true);

    public static string CreateAndTransformText(MessageAggregateInfo model) => new GetOneQuery(model).TransformText();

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
            using Solribex.Maquina.Mensagens.ModuloCapacidade.Dispositivos.Dados;
            using {{rootNamespace}}.{{moduleName}}.{{pluralName}}.Dados;

            namespace {{rootNamespace}}.{{moduleName}}.{{pluralName}};

            [Serializable]
            public sealed class Obter{{name}} : RequisicaoDispositivo, Query<Result<{{name}}, Avisos{{name}}>>
            {
                public Obter{{name}}(IdentidadeDispositivo solicitante, Identidade{{name}} identidade)
                    : base(solicitante)
                {
                    Identidade = identidade.Clone();
                }

                private Obter{{name}}()
                {
                    Identidade = new Identidade{{name}}();
                }

                private Obter{{name}}(SerializationInfo info, StreamingContext context)
                     : base(info, context)
                {
                    Identidade = info.GetNotNullValue<Identidade{{name}}>(nameof(Identidade));
                }

                public Identidade{{name}} Identidade { get; }

                protected override void GetObjectData(SerializationInfo info, StreamingContext context)
                {
                    base.GetObjectData(info, context);
                    info.AddValue<Identidade{{name}}>(nameof(Identidade), Identidade);
                }
            }

            """.ReplaceLineEndings("\r\n"));
        return GenerationEnvironment.ToString();
    }
}
