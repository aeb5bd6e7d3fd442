using System.Text;
using Raiqub.Generators.T4CodeWriter;
using Solribex.DomainTool.Humanize;

namespace Solribex.DomainTool.Templates.Messages;

/// <summary>
/// Gera o evento de descadastro de uma entidade de mensagens.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
public class EntityRemovedEvent : CodeWriterBase, IAggregateTemplate<MessageAggregateInfo>
{
    public EntityRemovedEvent(MessageAggregateInfo model)
        : base(new StringBuilder(), 4) => Model = model;

    public MessageAggregateInfo Model { get; }

    private string ModelPluralName => VocabularyProvider.Brazilian.Pluralize(Model.Name, true);

    private string ModelParamName => $"{char.ToLower(Model.Name[0])}{Model.Name.AsSpan(1)}";

    public static string CreateAndTransformText(MessageAggregateInfo model) => new EntityRemovedEvent(model).TransformText();

    public override string GetFileName() => string.Empty;

    public override string TransformText()
    {
        var rootNamespace = ToStringHelper.ToStringWithCulture(Model.RootNamespace);
        var moduleName = ToStringHelper.ToStringWithCulture(Model.ModuleName);
        var pluralName = ToStringHelper.ToStringWithCulture(ModelPluralName);
        var name = ToStringHelper.ToStringWithCulture(Model.Name);
        var paramName = ToStringHelper.ToStringWithCulture(ModelParamName);

        Write($$"""
            using System;
            using System.Runtime.Serialization;
            using Solribex.Domain.Application.Messaging;
            using {{rootNamespace}}.{{moduleName}}.{{pluralName}}.Dados;
            using Solribex.Validation;

            namespace {{rootNamespace}}.{{moduleName}}.{{pluralName}}.Eventos;

            [Serializable]
            public sealed class {{name}}Descadastrado : EventMessage, ISerializable
            {
                public {{name}}Descadastrado({{name}} {{paramName}})
                {
                    Requires.NotNull({{paramName}}, nameof({{paramName}}));
                    {{name}} = {{paramName}}.Clone();
                }

                private {{name}}Descadastrado()
                {
                }

                private {{name}}Descadastrado(SerializationInfo info, StreamingContext context)
                {
                    Requires.NotNull(info, nameof(info));
                    {{name}} = info.GetNotNullValue<{{name}}>(nameof({{name}}));
                }

                public {{name}} {{name}} { get; }

                void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
                {
                    Requires.NotNull(info, nameof(info));
                    info.AddValue<{{name}}>(nameof({{name}}), {{name}});
                }
            }

            """.ReplaceLineEndings("\r\n"));
        return GenerationEnvironment.ToString();
    }
}
