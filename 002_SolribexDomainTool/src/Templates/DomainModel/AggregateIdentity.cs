namespace Solribex.DomainTool.Templates.DomainModel;

[System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
public class AggregateIdentity : Raiqub.Generators.T4CodeWriter.CodeWriterBase, IAggregateTemplate<DomainAggregateInfo>
{
    public AggregateIdentity(DomainAggregateInfo model) : base(new System.Text.StringBuilder(), 4)
    {
        Model = model;
    }

    public DomainAggregateInfo Model { get; }

    public override string TransformText()
    {
        var root = ToStringHelper.ToStringWithCulture(Model.RootNamespace);
        var module = ToStringHelper.ToStringWithCulture(Model.ModuleName);
        var name = ToStringHelper.ToStringWithCulture(Model.Name);
        var identityType = ToStringHelper.ToStringWithCulture(Model.IdentityType);

        Write($$"""
            using System;
            using System.Globalization;
            using Solribex.Estrutura.Modelo;
            using {{root}}.{{module}}.Agregado{{name}}.Avisos;

            namespace {{root}}.{{module}}.Agregado{{name}};

            /// <summary>
            /// Representa uma identidade de {{name}}.
            /// </summary>
            public sealed class Identidade{{name}}
                : IEquatable<Identidade{{name}}>, IComparable<Identidade{{name}}>, IComparable
            {
                /// <summary>Cria uma nova instância de <see cref="Identidade{{name}}"/>.</summary>
                /// <param name="valor">O valor da identidade.</param>
                private Identidade{{name}}({{identityType}} valor)
                {
                    Valor = valor;
                }

                /// <summary>Obtém o valor da identidade.</summary>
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

                /// <summary>
                /// Cria uma nova instância de <see cref="Identidade{{name}}"/>.
                /// </summary>
                /// <param name="valor">O valor da identidade.</param>
                /// <returns>Um objeto <see cref="CreationResult{T}"/> contendo a instância criada ou um erro.</returns>
                public static CreationResult<Identidade{{name}}> Criar({{identityType}} valor)
                {
                    var builder = new CreationResultBuilder<Identidade{{name}}>();
                    builder.Aggregate = new Identidade{{name}}(valor);
                    return builder.Build();
                }

                /// <inheritdoc />
                public bool Equals(Identidade{{name}}? other)
                {
                    return CompareTo(other) == 0;
                }

                /// <inheritdoc />
                public override bool Equals(object? obj)
                {
                    return obj is Identidade{{name}} other && Equals(other);
                }

                /// <inheritdoc />
                public override int GetHashCode()
                {
                    return HashCode.Combine(Valor);
                }

                /// <inheritdoc />
                public override string ToString()
                {
                    return Valor.ToString(CultureInfo.CurrentCulture);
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

    public override string GetFileName() => string.Empty;

    public static string CreateAndTransformText(DomainAggregateInfo model) => new AggregateIdentity(model).TransformText();
}
