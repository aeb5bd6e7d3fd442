#pragma warning disable 1591

namespace Solribex.DomainTool.Templates.Messages {
    using System;
    using Raiqub.Generators.T4CodeWriter;
    
    
    /// <summary>
    /// Class to produce the template output
    /// </summary>
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
    public class CommandNotifications : Raiqub.Generators.T4CodeWriter.CodeWriterBase, IAggregateTemplate<MessageAggregateInfo> {
        
        /// <summary>
        /// Create the template output
        /// </summary>
        public override string TransformText() {
            this.Write("using System;\r\n\r\nnamespace ");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.RootNamespace));
            this.Write(".");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.ModuleName));
            this.Write(".");
            this.Write(this.ToStringHelper.ToStringWithCulture(ModelPluralName));
            this.Write(";\r\n\r\n[Flags]\r\npublic enum Avisos");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
            this.Write(" : ushort\r\n{\r\n    Nenhum = 0,\r\n    SolicitanteDesconhecido = 1 << 0,\r\n    Solici" +
                    "tanteNaoPermitido = 1 << 1,\r\n    IdentidadeJaExiste = 1 << 2,\r\n    ");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
            this.Write("NaoEncontrado = 1 << 3,\r\n    ErroValidacao = 1 << 4,\r\n    ErroComunicacao = 1 << 5" +
                    ",\r\n    NomeJaExiste = 1 << 6,\r\n    OutrosAgregadosReferenciam = 1 << 7,\r\n    Iden" +
                    "tidadeNaoExiste = 1 << 8,\r\n}\r\n");
            return this.GenerationEnvironment.ToString();
        }

        public CommandNotifications(MessageAggregateInfo model) : 
                base(new System.Text.StringBuilder(), 4)
        {
            Model = model;
        }

        /// <summary>
        /// Gets the model this template should use.
        /// </summary>
        public MessageAggregateInfo Model { get; }
        
        private string ModelPluralName => Solribex.DomainTool.Humanize.VocabularyProvider.Brazilian.Pluralize(Model.Name, inputIsKnownToBeSingular: true);
        
        /// <summary>
        /// Gets the default file name.
        /// </summary>
        public override string GetFileName()
        {
            return string.Empty;
        }
        
        /// <summary>
        /// Create a new instance of the template and use it to generate some code
        /// </summary>
        public static string CreateAndTransformText(MessageAggregateInfo model)
        {
            var template = new CommandNotifications(model);
            return template.TransformText();
        }
    }
}

#pragma warning restore 1591
