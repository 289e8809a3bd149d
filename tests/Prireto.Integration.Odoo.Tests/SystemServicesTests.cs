/*
 * Integration tests that build SystemServices from the fixture's configuration, cache and logging.
 * They check that the server reports series 18.0 and protocol 1, that a login returns a positive
 * uid, and that the sync and async logins agree. A wrong password must give uid 0 on both paths.
 */
using Prireto.Integration.Odoo.Domain;
using Prireto.Integration.Odoo.Services;

namespace Prireto.Integration.Odoo.Tests;

public class SystemServicesTests(OdooServerFixture fixture) : OdooTestBase(fixture)
{
    [Fact]
    public async Task Connects_reads_the_version_and_logs_in()
    {
        SystemServices services = new SystemServices(Configuration, Cache, Logging);

        MTOdooVersion version = services.GetVersion();

        Assert.Equal("18.0", version.ServerSerie);
        Assert.Equal(1, version.ProtocolVersion);
        Assert.True(services.Login() > 0);
        Assert.Equal(services.Login(), await services.LoginAsync());
    }

    [Fact]
    public async Task A_wrong_password_gives_uid_0()
    {
        MTOdooConfig config = Configuration.Get();
        // Every connection field except the password is copied, so the credential is the only
        // possible reason the login fails.
        MTOdooConfig wrong = new MTOdooConfig { ApiUrl = config.ApiUrl, DatabaseName = config.DatabaseName, UserName = config.UserName, Password = "wrong" };
        SystemServices services = new SystemServices(new FixedConfigurationProvider(wrong), Cache, Logging);

        Assert.Equal(0, services.Login());
        Assert.Equal(0, await services.LoginAsync());
    }
}
