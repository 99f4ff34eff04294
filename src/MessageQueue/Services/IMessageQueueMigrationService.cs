/*
 * Migration service: StartMigrationAsync returns queue settings, BuildMigrations turns a type list
 * into steps, each step can get its own message box, MigrationDone takes a step with an optional
 * exception, and critical and overall completion are separate calls; it also exposes the
 * application token and two lock Guids.
 */
using Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Clients;
using Serilog;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Services;

public interface IMessageQueueMigrationService
{
    CancellationToken ApplicationCancellationToken { get; }
    Guid SharedMigrationLockId { get; }
    Guid SharedDataMigrationLockId { get; }

    IMessageBox BuildMigrationMessageBox(IQueueMigration migration);
    IEnumerable<IQueueMigration> BuildMigrations(List<Type> types);

    Task CriticalMigrationsFinishedAsync(CancellationToken cancellationToken);
    Task MigrationsFinishedAsync(Exception? ex, CancellationToken cancellationToken);

    Task MigrationDone(IQueueMigration migration, Exception? ex,
        CancellationToken cancellationToken);

    Task<IMessageQueueSettings> StartMigrationAsync(CancellationToken cancellationToken);
}
