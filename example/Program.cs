// The library's example: connects to the Odoo server named in appsettings.json (the stand-in on this machine by default),
// prints its version, and creates, lists, updates and deletes vehicle types through the generic services.
using Microsoft.Extensions.Logging;
using PortaCapena.OdooJsonRpcClient.Models;
using Prireto.Common.Abstractions.Caching;
using Prireto.Integration.Odoo.Domain;
using Prireto.Integration.Odoo.Models.Contact;
using Prireto.Integration.Odoo.Providers;
using Prireto.Integration.Odoo.Services;

using ILoggerFactory loggerFactory = LoggerFactory.Create(builder => builder.AddConsole().SetMinimumLevel(LogLevel.Warning));
OdooConfigurationProvider configurationProvider = new OdooConfigurationProvider(loggerFactory);
ICacheService cacheService = new InMemoryCacheService();

// Both services get the same provider and the same cache instance, so anything one of them caches
// is visible to the other.
SystemServices systemServices = new SystemServices(configurationProvider, cacheService, loggerFactory);
GenericOdooServices genericServices = new GenericOdooServices(configurationProvider, cacheService, loggerFactory);

int uid = systemServices.Login();
MTOdooVersion version = systemServices.GetVersion();
Console.WriteLine($"Logged in as uid {uid}; {version}");

// CreateItem returns the id of the new record, and both ids are kept so the update and the delete
// below can address those records.
long cityBusId = genericServices.CreateItem(OdooDictionaryModel.Create(() => new VehicleTypeOdooModel { Name = "City bus", Description = "12 m" }));
long coachId = genericServices.CreateItem(OdooDictionaryModel.Create(() => new VehicleTypeOdooModel { Name = "Coach", Description = "15 m" }));
PrintVehicleTypes("Created two vehicle types:");

OdooDictionaryModel<VehicleTypeOdooModel> update = OdooDictionaryModel.Create(() => new VehicleTypeOdooModel { Description = "18 m, articulated" });
genericServices.UpdateItem(cityBusId, update);
genericServices.DeleteItem<VehicleTypeOdooModel>(coachId);
PrintVehicleTypes("After updating the city bus and deleting the coach:");

// This is a local function, so it can be called above its declaration, and it uses genericServices
// from the enclosing statements.
void PrintVehicleTypes(string title)
{
    Console.WriteLine(title);
    foreach (VehicleTypeOdooModel vehicleType in genericServices.LoadItems<VehicleTypeOdooModel>())
    {
        // Id is right-aligned in four columns and Name left-aligned in twelve. An id of 7 prints
        // as three spaces then 7, and City bus gets four trailing spaces. Longer names are not cut
        // and push the description right.
        Console.WriteLine($"  {vehicleType.Id,4}  {vehicleType.Name,-12} {vehicleType.Description}");
    }
}
