/*
 * Declares three writes that each take a domain model and return a write response. One writes the
 * model, one writes its service interface, and one writes its service.
 */
using Prireto.Integration.Odoo.Domain;

namespace Prireto.Integration.Odoo.Interfaces;

public interface IModelWriteServices
{
    MTOdooDomainModelWriteResponse WriteModel(MTOdooDomainModel odooDomainModel);
    MTOdooDomainModelWriteResponse WriteServiceInterface(MTOdooDomainModel odooDomainModel);
    MTOdooDomainModelWriteResponse WriteService(MTOdooDomainModel odooDomainModel);
}
