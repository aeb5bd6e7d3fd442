#pragma warning disable CS1591

using System;
using System.CodeDom.Compiler;

namespace Jab
{
    [GeneratedCode("Jab", null)]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    internal class ServiceProviderAttribute : Attribute
    {
        public Type[] RootServices { get; set; }
    }

    [GeneratedCode("Jab", null)]
    [AttributeUsage(AttributeTargets.Interface, AllowMultiple = false, Inherited = true)]
    internal class ServiceProviderModuleAttribute : Attribute
    {
    }

    [GeneratedCode("Jab", null)]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true, Inherited = true)]
    internal class ImportAttribute : Attribute
    {
        public Type ModuleType { get; }

        public ImportAttribute(Type moduleType)
        {
            ModuleType = moduleType;
        }
    }

    [GeneratedCode("Jab", null)]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface,
        AllowMultiple = true,
        Inherited = true)]
    internal class SingletonAttribute : Attribute
    {
        public Type ServiceType { get; }
        public string Name { get; set; }
        public Type ImplementationType { get; }
        public string Instance { get; set; }
        public string Factory { get; set; }

        public SingletonAttribute(Type serviceType)
        {
            ServiceType = serviceType;
        }

        public SingletonAttribute(Type serviceType, Type implementationType)
        {
            ServiceType = serviceType;
            ImplementationType = implementationType;
        }
    }

    [GeneratedCode("Jab", null)]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface,
        AllowMultiple = true,
        Inherited = true)]
    internal class TransientAttribute : Attribute
    {
        public Type ServiceType { get; }
        public string Name { get; set; }
        public Type ImplementationType { get; }
        public string Factory { get; set; }

        public TransientAttribute(Type serviceType)
        {
            ServiceType = serviceType;
        }

        public TransientAttribute(Type serviceType, Type implementationType)
        {
            ServiceType = serviceType;
            ImplementationType = implementationType;
        }
    }

    [GeneratedCode("Jab", null)]
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface,
        AllowMultiple = true,
        Inherited = true)]
    internal class ScopedAttribute : Attribute
    {
        public Type ServiceType { get; }
        public string Name { get; set; }
        public Type ImplementationType { get; }
        public string Factory { get; set; }

        public ScopedAttribute(Type serviceType)
        {
            ServiceType = serviceType;
        }

        public ScopedAttribute(Type serviceType, Type implementationType)
        {
            ServiceType = serviceType;
            ImplementationType = implementationType;
        }
    }

    [GeneratedCode("Jab", null)]
    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = false, Inherited = true)]
    internal class FromNamedServicesAttribute : Attribute
    {
        public FromNamedServicesAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }
}
