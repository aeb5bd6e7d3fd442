namespace Solribex.DomainTool.Templates.Messages;

[System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
public class RemoveCommand : Raiqub.Generators.T4CodeWriter.CodeWriterBase, IAggregateTemplate<MessageAggregateInfo>
{
    public RemoveCommand(MessageAggregateInfo model) : base(new System.Text.StringBuilder(), 4) => Model = model;

    public MessageAggregateInfo Model { get; }

    private string ModelPluralName => Humanize.VocabularyProvider.Brazilian.Pluralize(Model.Name, true);

    private string ModelParamName => $"{char.ToLower(Model.Name[0])}{Model.Name.AsSpan(1)}";

    public override string TransformText()
    {
        var root = ToStringHelper.ToStringWithCulture(Model.RootNamespace);
        var module = ToStringHelper.ToStringWithCulture(Model.ModuleName);
        var plural = ToStringHelper.ToStringWithCulture(ModelPluralName);
        var name = ToStringHelper.ToStringWithCulture(Model.Name);

        Write($$"""
            using System;
            using System.Runtime.Serialization;
            using Solribex.Domain.Application.Messaging;
            using Solribex.Maquina.Mensagens.ModuloCapacidade.Dispositivos.Dados;
            using {{root}}.{{module}}.{{plural}}.Dados;
            using Solribex.Validation;

            namespace {{root}}.{{module}}.{{plural}};

            [Serializable]
            public sealed class Descadastrar{{name}} : RequisicaoDispositivo, Command<Avisos{{name}}>
            {
                public Descadastrar{{name}}(IdentidadeDispositivo solicitante, Identidade{{name}} identidade)
                    : base(solicitante)
                {
                    Requires.NotNull(identidade, nameof(identidade));
                    Identidade = identidade.Clone();
                }

                private Descadastrar{{name}}()
                {
                    Identidade = new Identidade{{name}}();
                }

                private Descadastrar{{name}}(SerializationInfo info, StreamingContext context)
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

    public override string GetFileName() => string.Empty;

    public static string CreateAndTransformText(MessageAggregateInfo model) => new RemoveCommand(model).TransformText();
}
