namespace Solribex.DomainTool.Templates.DomainModel;

[System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
public partial class NotificationIdentity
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

            public abstract class AvisoIdentidade{{name}} : DomainEvent, IEquatable<AvisoIdentidade{{name}}>
            {
                protected AvisoIdentidade{{name}}(Identidade{{name}} identidade)
                {
                    Identidade = identidade;
                }

                public Identidade{{name}} Identidade { get; }

                public bool Equals(AvisoIdentidade{{name}}? other) => other is not null && Identidade == other.Identidade;

                public override bool Equals(object? obj) => Equals(obj as AvisoIdentidade{{name}});

                public override int GetHashCode() => Identidade.GetHashCode();
            }

            """.ReplaceLineEndings("\r\n"));
        return GenerationEnvironment.ToString();
    }
}
