// Stand-in for the maker's shared library Prireto.Common (not available): results, exceptions and settings base class.
using System.Collections.Specialized;
using Microsoft.Extensions.Logging;
using Prireto.Common.Core.Exceptions;

namespace Prireto.Common.Core
{
    /// <summary>The outcome of a call: a value on success, a message on error, and the method it came from.</summary>
    public class Response<T>
    {
        public bool   IsSuccess { get; private init; }
        public string Message   { get; private init; } = string.Empty;
        public string Source    { get; private init; } = string.Empty;
        public T?     Value     { get; private init; }

        public static Response<T> Success(T value, string message, string source) => new() { IsSuccess = true, Value = value, Message = message, Source = source };

        public static Response<T> Error(string message, string source) => new() { IsSuccess = false, Message = message, Source = source };
    }
}

namespace Prireto.Common.Core.Exceptions
{
    /// <summary>Base of the project's exceptions, with extra information kept as name/value pairs.</summary>
    public abstract class ExceptionBase : Exception
    {
        public NameValueCollection AdditionalInformation { get; } = new();

        protected ExceptionBase() { }
        protected ExceptionBase(string message) : base(message) { }
        protected ExceptionBase(string message, Exception inner) : base(message, inner) { }
        protected ExceptionBase(NameValueCollection additionalInfo) => AdditionalInformation.Add(additionalInfo);
        protected ExceptionBase(string message, NameValueCollection additionalInfo) : base(message) => AdditionalInformation.Add(additionalInfo);
        protected ExceptionBase(string message, NameValueCollection additionalInfo, Exception inner) : base(message, inner) => AdditionalInformation.Add(additionalInfo);
    }

    /// <summary>Thrown when required settings are missing.</summary>
    public class CoreConfigurationException : ExceptionBase
    {
        public CoreConfigurationException(string message) : base(message) { }
    }
}

namespace Prireto.Common.Core.Configuration
{
    /// <summary>Reads settings once: RetrieveSettings calls RetrieveSettingsConcrete until the settings are retrieved.</summary>
    public abstract class SettingsProviderBase
    {
        private static readonly object _lock = new();

        protected SettingsProviderBase(ILoggerFactory loggerFactory) { }

        protected void RetrieveSettings()
        {
            lock (_lock)
            {
                if (!GetSettingsRetrieved())
                {
                    RetrieveSettingsConcrete();
                }
            }
        }

        protected abstract void RetrieveSettingsConcrete();

        protected abstract bool GetSettingsRetrieved();
    }
}

namespace Prireto.Common.Core.Services
{
    /// <summary>Marks a namespace that the project imports; nothing in it is used.</summary>
    public static class CoreServicesNamespace { }
}

namespace Prireto.Common.Abstractions.Extensions
{
    /// <summary>Marks a namespace that the project imports; nothing in it is used.</summary>
    public static class AbstractionsExtensionsNamespace { }
}
