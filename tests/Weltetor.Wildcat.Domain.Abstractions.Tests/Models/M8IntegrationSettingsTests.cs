/*
 * Tests RaindanceSettings.UpdateSettings and ValidateNew. An update returns the same instance and
 * copies the new key. It keeps the stored SFTP password when the incoming one is null. Updating
 * empty settings throws BadRequestException with a fixed error code.
 */
using Weltetor.Wildcat.Domain.Abstractions.Exceptions;
using Weltetor.Wildcat.Domain.Abstractions.Models.Integrations.Settings;

namespace Weltetor.Wildcat.Domain.Abstractions.Tests.Models;

public class M8IntegrationSettingsTests
{
    [Fact]
    public void RaindanceSettings_keep_the_password_and_validate_v1()
    {
        var settings = new RaindanceSettings { SftpPassword = "pw", RaindanceKey = "K1" };
        Assert.Same(settings, settings.UpdateSettings(new RaindanceSettings { SftpPassword = null, RaindanceKey = "K2" }));
        Assert.Equal("pw", settings.SftpPassword);
        Assert.Equal("K2", settings.RaindanceKey);

        var ex = Assert.Throws<BadRequestException>(() => new RaindanceSettings().UpdateSettings(new RaindanceSettings()));
        Assert.Equal(Guid.Parse("a87b3aba-2030-4f96-b904-7f5110d003ff"), ex.ErrorCode);

        var v1 = new RaindanceSettings { FileVersion = new Version(1, 0), EntryRow = "A", FileMark = "F", BookkeepingRow = "B" };
        Assert.True(v1.ValidateNew());
        // A value in Koddel9 turns otherwise valid version 1.0 settings invalid.
        v1.Koddel9 = "x";
        Assert.False(v1.ValidateNew());
    }
}
