namespace Solribex.DomainTool.Templates.DomainModel;

[System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
public partial class NotificationNameExists
{
    public override string TransformText()
    {
        var root = ToStringHelper.ToStringWithCulture(Model.RootNamespace);
        var module = ToStringHelper.ToStringWithCulture(Model.ModuleName);
        var name = ToStringHelper.ToStringWithCulture(Model.Name);

        Write($$"""
            using System;
            using Solribex.Framework.Modelo;

            namespace {{root}}.{{module}}.Agregado{{name}}.Avisos;

            public sealed class Nome{{name}}JaExiste : DomainEvent, IEquatable<Nome{{name}}JaExiste>
            {
                public Nome{{name}}JaExiste(string nome)
                {
                    Nome = nome;
                }

                public string Nome { get; }

                public bool Equals(Nome{{name}}JaExiste? other)
                    => other is not null && string.Equals(Nome, other.Nome, StringComparison.Ordinal);

                public override bool Equals(object? obj) => Equals(obj as Nome{{name}}JaExiste);

                public override int GetHashCode() => StringComparer.Ordinal.GetHashCode(Nome);
            }

            """.ReplaceLineEndings("\r\n"));
        return GenerationEnvironment.ToString();
    }
}
