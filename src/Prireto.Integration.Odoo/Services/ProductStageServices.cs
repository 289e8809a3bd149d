/*
 * Supplies the product stages read from Odoo as MTProductStage domain objects, going through the
 * shared cache service. The synchronous and asynchronous entry points both use the key
 * "Odoo.MTProductStages". Each private loader reads the stage records from Odoo, wraps each one in
 * an MTProductStage, and logs how many it loaded and how long that took.
 */
using System.Diagnostics;
using Prireto.Common.Abstractions.Caching;
using Prireto.Integration.Odoo.Domain.Product;
using Prireto.Integration.Odoo.Interfaces;
using Prireto.Integration.Odoo.Models.Product;
using Microsoft.Extensions.Logging;

namespace Prireto.Integration.Odoo.Services;

public class ProductStageServices : OdooServicesBase, IProductStageServices
{
   private readonly ILogger<ProductStageServices> _logger;

   public ProductStageServices(IOdooConfigurationProvider configurationProvider, ICacheService cacheService, ILoggerFactory loggerFactory)
      : base(configurationProvider, cacheService, loggerFactory)
   {
      _logger = loggerFactory.CreateLogger<ProductStageServices>();
   }

   public IList<MTProductStage> LoadProductStages()
   {
      // Load from cache or odoo
      string cacheKey = "Odoo.MTProductStages";
      // The loader result is handed to GetOrLoadList together with the key, and the cache service
      // decides whether to use the cached list or this one.
      var result = _cacheService.GetOrLoadList(cacheKey, DoLoadProductStagesFromOdoo());

      return result;
   }

   public async Task<IList<MTProductStage>> LoadProductStagesAsync()
   {
      // Load from cache or odoo
      string cacheKey = "Odoo.MTProductStages";
      var result = await _cacheService.GetOrLoadListAsync<MTProductStage>(cacheKey, DoLoadProductStagesFromOdooAsync());

      return result;
   }

   private IList<MTProductStage> DoLoadProductStagesFromOdoo()
   {
      // The stopwatch covers both the Odoo read and the conversion, so the logged time includes
      // mapping to domain objects.
      var sw = new Stopwatch();
      sw.Start();

      // Load the product stages from odoo
      var stages = LoadItems<MrpEcoStageOdooModel>();

      // convert to domain product stage model
      var result = stages
         .Select(item => new MTProductStage(item))
         .ToList();

      sw.Stop();
      var ms = sw.ElapsedMilliseconds;
      // Logs at Information level the stage count and the elapsed milliseconds.
      _logger.LogInformation("Loaded [{itemCount}] ProductStages from Odoo in [{elapsedMilliseconds}] - Milliseconds ", result.Count, ms);

      return result;
   }

   /// <summary>
   /// Mirrors the synchronous loader but awaits LoadItemsAsync. Its log message contains ASYNC so
   /// the two paths can be told apart.
   /// </summary>
   private async Task<IList<MTProductStage>> DoLoadProductStagesFromOdooAsync()
   {
      var sw = new Stopwatch();
      sw.Start();

      // Load the product stages from odoo
      var stages = await LoadItemsAsync<MrpEcoStageOdooModel>();

      // convert to domain product stage model
      var result = stages
         .Select(item => new MTProductStage(item))
         .ToList();

      sw.Stop();
      var ms = sw.ElapsedMilliseconds;
      _logger.LogInformation("Loaded [{itemCount}] ProductStages ASYNC from Odoo in [{elapsedMilliseconds}] - Milliseconds ", result.Count, ms);

      return result;
   }
}
