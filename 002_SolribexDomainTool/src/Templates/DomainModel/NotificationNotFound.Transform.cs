namespace Solribex.DomainTool.Templates.DomainModel;

[System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
public partial class NotificationNotFound
{
    public override string TransformText()
    {
        var root = ToStringHelper.ToStringWithCulture(Model.RootNamespace);
        var module = ToStringHelper.ToStringWithCulture(Model.ModuleName);
        var name = ToStringHelper.ToStringWithCulture(Model.Name);

        Write($$"""
            namespace {{root}}.{{module}}.Agregado{{name}}.Avisos;

            public sealed class {{name}}NaoEncontrado : AvisoIdentidade{{name}}
            {
                public {{name}}NaoEncontrado(Identidade{{name}} identidade)
                    : base(identidade)
                {
                }
            }

            """.ReplaceLineEndings("\r\n"));
        return GenerationEnvironment.ToString();
    }
}
