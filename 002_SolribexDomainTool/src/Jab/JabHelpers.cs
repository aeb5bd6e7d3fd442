using System;
using System.CodeDom.Compiler;

namespace Jab
{
    [GeneratedCode("Jab", null)]
    internal static class JabHelpers
    {
        public static InvalidOperationException CreateServiceNotFoundException<T>(string? name = null) =>
            CreateServiceNotFoundException(typeof(T), name);

        public static InvalidOperationException CreateServiceNotFoundException(Type type, string? name = null) =>
            name is not null ? new InvalidOperationException($"Service with type {type} and name {name} not registered") :
            new InvalidOperationException($"Service with type {type} not registered");
    }
}
