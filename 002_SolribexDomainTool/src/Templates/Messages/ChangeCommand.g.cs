#pragma warning disable 1591

namespace Solribex.DomainTool.Templates.Messages {
    using System;
    using Raiqub.Generators.T4CodeWriter;
    
    
    /// <summary>
    /// Class to produce the template output
    /// </summary>
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.TextTemplating", "16.0.0.0")]
    public class ChangeCommand : Raiqub.Generators.T4CodeWriter.CodeWriterBase, IAggregateTemplate<MessageAggregateInfo> {
        
        /// <summary>
        /// Create the template output
        /// </summary>
        public override string TransformText() {
            this.Write("using System;\r\nusing System.Runtime.Serialization;\r\nusing Solribex.Domain.Application.Mess" +
                    "aging;\r\nusing Solribex.Maquina.Mensagens.ModuloCapacidade.Dispositivos.Dados;\r\nusing" +
                    " ");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.RootNamespace));
            this.Write(".");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.ModuleName));
            this.Write(".");
            this.Write(this.ToStringHelper.ToStringWithCulture(ModelPluralName));
            this.Write(".Dados;\r\nusing Solribex.Validation;\r\n\r\nnamespace ");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.RootNamespace));
            this.Write(".");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.ModuleName));
            this.Write(".");
            this.Write(this.ToStringHelper.ToStringWithCulture(ModelPluralName));
            this.Write(";\r\n\r\n[Serializable]\r\npublic sealed class Alterar");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
            this.Write(" : RequisicaoDispositivo, Command<Avisos");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
            this.Write(">\r\n{\r\n    public Alterar");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
            this.Write("(IdentidadeDispositivo solicitante, ");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
            this.Write(" ");
            this.Write(this.ToStringHelper.ToStringWithCulture(ModelParamName));
            this.Write(")\r\n         : base(solicitante)\r\n    {\r\n        Requires.NotNull(");
            this.Write(this.ToStringHelper.ToStringWithCulture(ModelParamName));
            this.Write(", nameof(");
            this.Write(this.ToStringHelper.ToStringWithCulture(ModelParamName));
            this.Write("));\r\n        ");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
            this.Write(" = ");
            this.Write(this.ToStringHelper.ToStringWithCulture(ModelParamName));
            this.Write(".Clone();\r\n    }\r\n\r\n    private Alterar");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
            this.Write("()\r\n    {\r\n        ");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
            this.Write(" = new ");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
            this.Write("();\r\n    }\r\n\r\n    private Alterar");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
            this.Write("(SerializationInfo info, StreamingContext context)\r\n         : base(info, con" +
                    "text)\r\n    {\r\n        ");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
            this.Write(" = info.GetNotNullValue<");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
            this.Write(">(nameof(");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
            this.Write("));\r\n    }\r\n\r\n    public ");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
            this.Write(" ");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
            this.Write(" { get; }\r\n\r\n    protected override void GetObjectData(SerializationInfo info, Str" +
                    "eamingContext context)\r\n    {\r\n        base.GetObjectData(info, context);\r\n   " +
                    "     info.AddValue<");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
            this.Write(">(nameof(");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
            this.Write("), ");
            this.Write(this.ToStringHelper.ToStringWithCulture(Model.Name));
            this.Write(");\r\n    }\r\n}\r\n");
            return this.GenerationEnvironment.ToString();
        }

        public ChangeCommand(MessageAggregateInfo model) : 
                base(new System.Text.StringBuilder(), 4)
        {
            Model = model;
        }

        /// <summary>
        /// Gets the model this template should use.
        /// </summary>
        public MessageAggregateInfo Model { get; }
        
        private string ModelPluralName => Solribex.DomainTool.Humanize.VocabularyProvider.Brazilian.Pluralize(Model.Name, inputIsKnownToBeSingular: true);
        
        private string ModelParamName => $"{char.ToLower(Model.Name[0])}{Model.Name.AsSpan(1)}";
        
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
            var template = new ChangeCommand(model);
            return template.TransformText();
        }
    }
}

#pragma warning restore 1591
