namespace Solribex.DomainTool.Common;

/// <summary>
/// Marks a class whose interface is generated; the optional namespace defaults to empty.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class GenerateAutomaticInterfaceAttribute(string namespaceName = "") : Attribute { }
