using System.Text;
using Raiqub.Generators.T4CodeWriter;
using Solribex.DomainTool.Humanize;

namespace Solribex.DomainTool.Templates.Messages;

/// <summary>
/// Gera a identidade de uma entidade de mensagens.
/// </summary>
[System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
public class EntityIdentityData : CodeWriterBase, IAggregateTemplate<MessageAggregateInfo>
{
    public EntityIdentityData(MessageAggregateInfo model)
        : base(new StringBuilder(), 4) => Model = model;

    public MessageAggregateInfo Model { get; }

    private string ModelPluralName => VocabularyProvider.Brazilian.Pluralize(Model.Name, true);

    public static string CreateAndTransformText(MessageAggregateInfo model) => new EntityIdentityData(model).TransformText();

    public override string GetFileName() => string.Empty;

    public override string TransformText()
    {
        var rootNamespace = ToStringHelper.ToStringWithCulture(Model.RootNamespace);
        var moduleName = ToStringHelper.ToStringWithCulture(Model.ModuleName);
        var pluralName = ToStringHelper.ToStringWithCulture(ModelPluralName);
        var name = ToStringHelper.ToStringWithCulture(Model.Name);
        var identityType = ToStringHelper.ToStringWithCulture(Model.IdentityType);

        Write($$"""
            using PropertyChanged;
            using System;
            using System.ComponentModel.DataAnnotations;
            using System.Globalization;
            using System.Runtime.Serialization;
            using Solribex.Validation;

            namespace {{rootNamespace}}.{{moduleName}}.{{pluralName}}.Dados;

            /// <summary>
            /// Representa uma identidade de {{name}}.
            /// </summary>
            [AddINotifyPropertyChangedInterface]
            [Serializable]
            public class Identidade{{name}}
                : IEquatable<Identidade{{name}}?>, IComparable<Identidade{{name}}>, Cloneable<Identidade{{name}}>, IComparable, ISerializable
            {
                /// <summary>Cria uma nova instância de <see cref="Identidade{{name}}"/>.</summary>
                /// <param name="valor">O valor da identidade.</param>
                public Identidade{{name}}({{identityType}} valor)
                {
                    Valor = valor;
                }

                /// <summary>Cria uma nova instância de <see cref="Identidade{{name}}"/>.</summary>
                public Identidade{{name}}()
                {
                    Valor = 0;
                }

                protected Identidade{{name}}(SerializationInfo info, StreamingContext context)
                {
                    Requires.NotNull(info, nameof(info));
                    Valor = ({{identityType}})info.GetValue(nameof(Valor), typeof({{identityType}}))!;
                }

                /// <summary>Obtém o valor da identidade.</summary>
                [Key]
                [Display(Name = "Valor")]
                public {{identityType}} Valor { get; }

                /// <summary>Verifica se duas instâncias de <see cref="Identidade{{name}}"/> são diferentes.</summary>
                /// <param name="left">A primeira instância a ser comparada.</param>
                /// <param name="right">A segunda instância a ser comparada.</param>
                /// <returns>True se as instâncias forem diferentes, caso contrário, False.</returns>
                public static bool operator !=(Identidade{{name}}? left, Identidade{{name}}? right) => Compare(left, right) != 0;

                /// <summary>Verifica se duas instâncias de <see cref="Identidade{{name}}"/> são iguais.</summary>
                /// <param name="left">A primeira instância a ser comparada.</param>
                /// <param name="right">A segunda instância a ser comparada.</param>
                /// <returns>True se as instâncias forem iguais, caso contrário, False.</returns>
                public static bool operator ==(Identidade{{name}}? left, Identidade{{name}}? right) => Compare(left, right) == 0;

                /// <summary>Verifica se a primeira instância de <see cref="Identidade{{name}}"/> é menor que a segunda instância.</summary>
                /// <param name="left">A primeira instância a ser comparada.</param>
                /// <param name="right">A segunda instância a ser comparada.</param>
                /// <returns>True se a primeira instância for menor que a segunda instância, caso contrário, False.</returns>
                public static bool operator <(Identidade{{name}}? left, Identidade{{name}}? right) => Compare(left, right) < 0;

                /// <summary>Verifica se a primeira instância de <see cref="Identidade{{name}}"/> é menor ou igual à segunda instância.</summary>
                /// <param name="left">A primeira instância a ser comparada.</param>
                /// <param name="right">A segunda instância a ser comparada.</param>
                /// <returns>True se a primeira instância for menor ou igual à segunda instância, caso contrário, False.</returns>
                public static bool operator <=(Identidade{{name}}? left, Identidade{{name}}? right) => Compare(left, right) <= 0;

                /// <summary>Verifica se a primeira instância de <see cref="Identidade{{name}}"/> é maior que a segunda instância.</summary>
                /// <param name="left">A primeira instância a ser comparada.</param>
                /// <param name="right">A segunda instância a ser comparada.</param>
                /// <returns>True se a primeira instância for maior que a segunda instância, caso contrário, False.</returns>
                public static bool operator >(Identidade{{name}}? left, Identidade{{name}}? right) => Compare(left, right) > 0;

                /// <summary>Verifica se a primeira instância de <see cref="Identidade{{name}}"/> é maior ou igual à segunda instância.</summary>
                /// <param name="left">A primeira instância a ser comparada.</param>
                /// <param name="right">A segunda instância a ser comparada.</param>
                /// <returns>True se a primeira instância for maior ou igual à segunda instância, caso contrário, False.</returns>
                public static bool operator >=(Identidade{{name}}? left, Identidade{{name}}? right) => Compare(left, right) >= 0;

                /// <inheritdoc />
                public override bool Equals(object? obj)
                {
                    return obj is Identidade{{name}} other && Equals(other);
                }

                /// <inheritdoc />
                public bool Equals(Identidade{{name}}? other)
                {
                    return CompareTo(other) == 0;
                }

                /// <inheritdoc />
                public override int GetHashCode() => HashCode.Combine(Valor);

                /// <inheritdoc />
                public Identidade{{name}} Clone()
                {
                    return new Identidade{{name}}(Valor);
                }

                /// <inheritdoc />
                public override string ToString()
                {
                    return Valor.ToString(CultureInfo.CurrentCulture);
                }

                object ICloneable.Clone()
                {
                    return Clone();
                }

                void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
                {
                    GetObjectData(info, context);
                }

                protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
                {
                    Requires.NotNull(info, nameof(info));
                    info.AddValue(nameof(Valor), Valor);
                }

                int IComparable.CompareTo(object? obj)
                {
                    if (obj is null)
                        return 1;

                    return obj is Identidade{{name}} other
                        ? CompareTo(other)
                        : Throws.CompareTypeMismatch(typeof(Identidade{{name}}));
                }

                /// <inheritdoc />
                public int CompareTo(Identidade{{name}}? other)
                {
                    return Compare(this, other);
                }

                private static int Compare(Identidade{{name}}? x, Identidade{{name}}? y)
                {
                    if (ReferenceEquals(x, y))
                    {
                        return 0;
                    }

                    if (y is null)
                    {
                        return 1;
                    }

                    if (x is null)
                    {
                        return -1;
                    }

                    return x.Valor.CompareTo(y.Valor);
                }
            }

            """.ReplaceLineEndings("\r\n"));
        return GenerationEnvironment.ToString();
    }
}
