/*
 * Declares synchronous and Task-based loads of product stages as domain objects.
 */
using Prireto.Integration.Odoo.Domain.Product;

namespace Prireto.Integration.Odoo.Interfaces;

public interface IProductStageServices
{
    IList<MTProductStage> LoadProductStages();
    Task<IList<MTProductStage>> LoadProductStagesAsync();
}
