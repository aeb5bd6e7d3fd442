namespace Jab
{
    using System;

    [System.CodeDom.Compiler.GeneratedCode("Jab", null)]
    interface INamedServiceProvider<T>
    {
        T GetService(string name);
    }
    [System.CodeDom.Compiler.GeneratedCode("Jab", null)]
    interface IServiceProvider<T>
    {
        T GetService();
    }
}
