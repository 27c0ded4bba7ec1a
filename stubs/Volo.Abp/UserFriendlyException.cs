// Stands in for the ABP framework (Volo.Abp, not served): only what the contract libraries use.
using Microsoft.Extensions.Logging;

namespace Volo.Abp;

public class UserFriendlyException : Exception
{
    public UserFriendlyException(string message, string? code = null, string? details = null,
        Exception? innerException = null, LogLevel logLevel = LogLevel.Warning)
        : base(message, innerException)
    {
        LogLevel = logLevel;
    }

    public LogLevel LogLevel { get; }
}
