using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace Solribex.DomainTool.Models
{
    [ExcludeFromCodeCoverage]
    [GeneratedCode("Raiqub.Generators.EnumUtilities", "1.7.0.0")]
    public static class ToolOperationExtensions
    {
        public static string ToStringFast(this ToolOperation value)
        {
            return value switch
            {
                ToolOperation.CreateAggregate => "CreateAggregate",
                _ => value.ToString(),
            };
        }
        public static bool IsDefined(this ToolOperation value) => ToolOperationValidation.IsDefined(value);
        
        public static ToolOperation InterlockedAdd(this ref ToolOperation location, int value)
        {
            ref var numLocation = ref Unsafe.As<ToolOperation, int>(ref location);
            var result = Interlocked.Add(ref numLocation, value);
            return Unsafe.As<int, ToolOperation>(ref result);
        }

        public static ToolOperation InterlockedDecrement(this ref ToolOperation location)
        {
            ref var numLocation = ref Unsafe.As<ToolOperation, int>(ref location);
            var result = Interlocked.Decrement(ref numLocation);
            return Unsafe.As<int, ToolOperation>(ref result);
        }

        public static ToolOperation InterlockedIncrement(this ref ToolOperation location)
        {
            ref var numLocation = ref Unsafe.As<ToolOperation, int>(ref location);
            var result = Interlocked.Increment(ref numLocation);
            return Unsafe.As<int, ToolOperation>(ref result);
        }

        public static ToolOperation InterlockedCompareExchange(this ref ToolOperation location, ToolOperation value, ToolOperation comparand)
        {
            ref var numLocation = ref Unsafe.As<ToolOperation, int>(ref location);
            var result = Interlocked.CompareExchange(ref numLocation, Unsafe.As<ToolOperation, int>(ref value), Unsafe.As<ToolOperation, int>(ref comparand));
            return Unsafe.As<int, ToolOperation>(ref result);
        }

        public static ToolOperation InterlockedExchange(this ref ToolOperation location, ToolOperation value)
        {
            ref var numLocation = ref Unsafe.As<ToolOperation, int>(ref location);
            var result = Interlocked.Exchange(ref numLocation, Unsafe.As<ToolOperation, int>(ref value));
            return Unsafe.As<int, ToolOperation>(ref result);
        }
        
        public static string GetDisplayShortName(this ToolOperation value) => value switch
        {
            _ => value.GetDisplayName()
        };

        public static string GetDisplayName(this ToolOperation value) => value switch
        {
            ToolOperation.CreateAggregate => Strings.ToolOperationCreateAggregate,
            _ => value.ToString()
        };
    }
    
    [ExcludeFromCodeCoverage]
    [GeneratedCode("Raiqub.Generators.EnumUtilities", "1.7.0.0")]
    public static class ToolOperationFactory
    {
        public static bool TryParse(
            [NotNullWhen(true)] string? name,
            StringComparison comparisonType,
            out ToolOperation result)
        {
            int numericValue;

            switch (name)
            {
                case not null when name.Equals("CreateAggregate", comparisonType):
                    numericValue = 1;
                    break;
                case { } n when TryParseNumeric(n, comparisonType, out numericValue):
                    break;
                default:
                    return Enum.TryParse(name, out result);
            }
    
            result = (ToolOperation)numericValue;
            return true;
        }
        
        public static bool TryParse([NotNullWhen(true)] string? name, out ToolOperation result)
        {
            int numericValue;

            switch (name)
            {
                case "CreateAggregate":
                    numericValue = 1;
                    break;
                case { } n when TryParseNumeric(n, StringComparison.Ordinal, out numericValue):
                    break;
                default:
                    return Enum.TryParse(name, out result);
            }
    
            result = (ToolOperation)numericValue;
            return true;
        }

        public static bool TryParseIgnoreCase([NotNullWhen(true)] string? name, out ToolOperation result) =>
            TryParse(name, StringComparison.OrdinalIgnoreCase, out result);

        public static ToolOperation? TryParse(string? name) => 
            TryParse(name, out var result) ? result : null;

        public static ToolOperation? TryParseIgnoreCase(string? name) =>
            TryParse(name, StringComparison.OrdinalIgnoreCase, out var result) ? result : null;

        public static ToolOperation? TryParse(string? name, StringComparison comparisonType) =>
            TryParse(name, comparisonType, out var result) ? result : null;

        public static bool TryCreateFromDisplayShortName(
            [NotNullWhen(true)] string? displayShortName,
            StringComparison comparisonType,
            out ToolOperation result) => 
            TryCreateFromDisplayName(displayShortName, comparisonType, out result);

        public static bool TryCreateFromDisplayShortName(
            [NotNullWhen(true)] string? displayShortName,
            out ToolOperation result) => 
            TryCreateFromDisplayShortName(displayShortName, StringComparison.Ordinal, out result);

        public static ToolOperation? TryCreateFromDisplayShortName(
            string? displayShortName,
            StringComparison comparisonType) =>
            TryCreateFromDisplayShortName(displayShortName, comparisonType, out var result) ? result : null;
        
        public static ToolOperation? TryCreateFromDisplayShortName(
            string? displayShortName) =>
            TryCreateFromDisplayShortName(displayShortName, StringComparison.Ordinal, out var result) ? result : null;

        public static bool TryCreateFromDisplayName(
            [NotNullWhen(true)] string? displayName,
            StringComparison comparisonType,
            out ToolOperation result)
        {
            int numericValue;

            switch (displayName)
            {
                case not null when displayName.Equals(Strings.ToolOperationCreateAggregate, comparisonType):
                    numericValue = 1; 
                    break;
                default:
                    result = default;
                    return false;
            }
    
            result = (ToolOperation)numericValue;
            return true;
        }
        
        public static bool TryCreateFromDisplayName(
            [NotNullWhen(true)] string? displayName,
            out ToolOperation result) => 
            TryCreateFromDisplayName(displayName, StringComparison.Ordinal, out result);

        public static ToolOperation? TryCreateFromDisplayName(
            string? displayName,
            StringComparison comparisonType) =>
            TryCreateFromDisplayName(displayName, comparisonType, out var result) ? result : null;
        
        public static ToolOperation? TryCreateFromDisplayName(
            string? displayName) =>
            TryCreateFromDisplayName(displayName, StringComparison.Ordinal, out var result) ? result : null;

        public static ToolOperation[] GetValues() => new[]
        {
            ToolOperation.CreateAggregate,
        };

        public static string[] GetNames() => new[]
        {
            "CreateAggregate",
        };

        private static bool TryParseNumeric(
            string name,
            StringComparison comparisonType,
            out int result)
        {
            switch (comparisonType)
            {
                case StringComparison.CurrentCulture:
                case StringComparison.CurrentCultureIgnoreCase:
                    return int.TryParse(name, NumberStyles.Integer, NumberFormatInfo.CurrentInfo, out result);
                case StringComparison.InvariantCulture:
                case StringComparison.InvariantCultureIgnoreCase:
                case StringComparison.Ordinal:
                case StringComparison.OrdinalIgnoreCase:
                    return int.TryParse(name, NumberStyles.Integer, NumberFormatInfo.InvariantInfo, out result);
                default:
                    return int.TryParse(name, out result);
            }
        }
    }

    [ExcludeFromCodeCoverage]
    [GeneratedCode("Raiqub.Generators.EnumUtilities", "1.7.0.0")]
    public static class ToolOperationValidation
    {
        public static bool IsDefined(ToolOperation value) => value switch
        {
            ToolOperation.CreateAggregate => true,
            _ => false
        };

        public static bool IsDefined([NotNullWhen(true)] string? name, StringComparison comparisonType) => name switch
        {
            not null when name.Equals("CreateAggregate", comparisonType) => true,
            _ => false
        };

        public static bool IsDefinedIgnoreCase([NotNullWhen(true)] string? name) => IsDefined(name, StringComparison.OrdinalIgnoreCase);
        public static bool IsDefined([NotNullWhen(true)] string? name) => name switch
        {
            "CreateAggregate" => true,
            _ => false
        };
    }
}
