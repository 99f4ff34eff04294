/*
 * Interface for the running service's identity, version, operating system, names, content root
 * path, shared Newtonsoft.Json serializer settings and environment checks.
 */
using Newtonsoft.Json;

namespace Weltetor.Wildcat.Domain.Abstractions.Services;

public interface IEnvironmentService
{
    Guid InstanceId { get; }

    Version? Version { get; }

    string OperatingSystem { get; }

    JsonSerializerSettings DefaultJsonSerializerSettings { get; }

    string ServiceName { get; }

    /// <summary>
    /// Default implementation returns ServiceName, so implementers only need to override this when
    /// services are grouped differently.
    /// </summary>
    string ServiceGroupName => ServiceName;

    string EnvironmentName { get; }

    string ApplicationName { get; }

    string ContentRootPath { get; }

    bool IsDevelopment();

    bool IsStaging();

    bool IsQa();

    bool IsAlpha();

    bool IsBeta();

    bool IsMaintenance();

    bool IsProduction();
}
