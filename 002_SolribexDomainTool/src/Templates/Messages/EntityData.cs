using System.Text;
using Raiqub.Generators.T4CodeWriter;
using Solribex.DomainTool.Humanize;

namespace Solribex.DomainTool.Templates.Messages;

/// <summary>
/// Gera os dados de uma entidade de mensagens.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
public class EntityData : CodeWriterBase, IAggregateTemplate<MessageAggregateInfo>
{
    public EntityData(MessageAggregateInfo model)
        : base(new StringBuilder(), 4) => Model = model;

    public MessageAggregateInfo Model { get; }

    private string ModelPluralName => VocabularyProvider.Brazilian.Pluralize(Model.Name, true);

    public static string CreateAndTransformText(MessageAggregateInfo model) => new EntityData(model).TransformText();

    public override string GetFileName() => string.Empty;

    public override string TransformText()
    {
        var rootNamespace = ToStringHelper.ToStringWithCulture(Model.RootNamespace);
        var moduleName = ToStringHelper.ToStringWithCulture(Model.ModuleName);
        var pluralName = ToStringHelper.ToStringWithCulture(ModelPluralName);
        var moduleTitle = ToStringHelper.ToStringWithCulture(Model.ModuleName.Replace("Modulo", ""));
        var name = ToStringHelper.ToStringWithCulture(Model.Name);

        Write($$"""
            using PropertyChanged;
            using System;
            using System.ComponentModel.DataAnnotations;
            using System.Runtime.Serialization;
            using Solribex.Validation;

            namespace {{rootNamespace}}.{{moduleName}}.{{pluralName}}.Dados;

            [AddINotifyPropertyChangedInterface]
            [Serializable]
            [Display(Name = "{{name}}", Order = 1000, GroupName = "Módulo {{moduleTitle}}")]
            public class {{name}} : Cloneable<{{name}}>, ISerializable, IEquatable<{{name}}?>
            {
                public {{name}}(
                    Identidade{{name}} identificador,
                    string nome)
                {
                    Requires.NotNull(identificador, nameof(identificador));
                    Requires.NotNull(nome, nameof(nome));

                    Identidade = identificador;
                    Nome = nome;
                }

                public {{name}}()
                {
                    Identidade = new Identidade{{name}}();
                    Nome = string.Empty;
                }

                protected {{name}}(SerializationInfo info, StreamingContext context)
                {
                    Requires.NotNull(info, nameof(info));
                    Identidade = info.GetNotNullValue<Identidade{{name}}>(nameof(Identidade));
                    Nome = info.GetNotNullValue<string>(nameof(Nome));
                }

                [Key]
                public Identidade{{name}} Identidade { get; set; }

                [Required]
                [Display(Name = "Nome")]
                public string Nome { get; set; }

                public virtual {{name}} Clone()
                {
                    return new {{name}}(
                        Identidade.Clone(),
                        Nome);
                }

                public bool Equals({{name}}? other)
                {
                    if (ReferenceEquals(null, other))
                    {
                        return false;
                    }

                    if (ReferenceEquals(this, other))
                    {
                        return true;
                    }

                    return Identidade.Equals(other.Identidade) && Nome == other.Nome;
                }

                public override bool Equals(object? obj)
                {
                    return ReferenceEquals(this, obj) || (obj is {{name}} other && Equals(other));
                }

                public override int GetHashCode()
                {
                    var hashCode = default(HashCode);
                    hashCode.Add(Identidade);
                    hashCode.Add(Nome);
                    return hashCode.ToHashCode();
                }

                void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
                {
                    GetObjectData(info, context);
                }

                object ICloneable.Clone()
                {
                    return Clone();
                }

                public override string ToString()
                {
                    return $"{{name}}: {Nome}";
                }

                protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
                {
                    Requires.NotNull(info, nameof(info));

                    info.AddValue<Identidade{{name}}>(nameof(Identidade), Identidade);
                    info.AddValue<string>(nameof(Nome), Nome);
                }
            }

            """.ReplaceLineEndings("\r\n"));
        return GenerationEnvironment.ToString();
    }
}
