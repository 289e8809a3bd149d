using System.Net;
using System.Net.Sockets;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using OdooServer;
using Prireto.Common.Abstractions.Caching;
using Prireto.Integration.Odoo.Domain;
using Prireto.Integration.Odoo.Interfaces;
using Prireto.Integration.Odoo.Providers;

namespace Prireto.Integration.Odoo.Tests;

/// <summary>Starts the stand-in Odoo server once for the run and points the library's settings at it.</summary>
public sealed class OdooServerFixture : IDisposable
{
    public OdooStandInServer Server { get; }

    public OdooServerFixture()
    {
        // Port 0 makes the OS pick a free port. The listener is stopped so the server can bind
        // that same port.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();

        Server = new OdooStandInServer(port, "odoo", "admin", "admin");
        Server.Start();
        // The double underscore maps to the OdooConfiguration:ApiUrl setting. xUnit builds the
        // collection fixture before any test class, so this is set before any test creates its
        // configuration provider.
        Environment.SetEnvironmentVariable("OdooConfiguration__ApiUrl", Server.Url);
    }

    public void Dispose() => Server.Dispose();
}

/// <summary>
/// Classes in one collection share this fixture and do not run in parallel with each other.
/// </summary>
[CollectionDefinition(Name)]
public class OdooCollection : ICollectionFixture<OdooServerFixture>
{
    public const string Name = "Odoo stand-in";
}

/// <summary>What a host hands every service: the settings provider, a fresh cache and a logger factory.</summary>
[Collection(OdooCollection.Name)]
public abstract class OdooTestBase
{
    protected readonly OdooServerFixture           Fixture;
    /// <summary>
    /// xUnit creates a new test class instance per test, so every test gets its own empty cache.
    /// </summary>
    protected readonly IOdooConfigurationProvider  Configuration = new OdooConfigurationProvider(NullLoggerFactory.Instance);
    protected readonly ICacheService               Cache         = new InMemoryCacheService();
    protected readonly ILoggerFactory              Logging       = NullLoggerFactory.Instance;

    protected OdooTestBase(OdooServerFixture fixture) => Fixture = fixture;

    /// <summary>A name no other test uses, for records that live on in the shared server.</summary>
    protected static string Unique(string prefix) => $"{prefix}-{Guid.NewGuid():N}"[..(prefix.Length + 9)];
}

/// <summary>Settings other than the appsettings ones, e.g. a wrong password.</summary>
public class FixedConfigurationProvider(MTOdooConfig config) : IOdooConfigurationProvider
{
    public MTOdooConfig Get() => config;
}
