/*
 * Creates PLM requests on an Odoo server and moves them forward through the inherited item
 * helpers. The id that CreateItem returns for a new request is the link between the steps: each
 * affected-item line is created with that id, and later status updates target it. Status changes
 * are sent as partial models that carry only the status field. The combined method creates, links,
 * then promotes twice, in that order.
 */
using Prireto.Common.Abstractions.Caching;
using Prireto.Integration.Odoo.Domain.PLM;
using Prireto.Integration.Odoo.Interfaces;
using Prireto.Integration.Odoo.Models.ECO;
using Microsoft.Extensions.Logging;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Services;

public class PlmServices : OdooServicesBase, IPlmServices
{
   private readonly ILogger<PlmServices> _logger;

   public PlmServices(IOdooConfigurationProvider configurationProvider, ICacheService cacheService, ILoggerFactory loggerFactory) : base(configurationProvider, cacheService, loggerFactory)
   {
      _logger = loggerFactory.CreateLogger<PlmServices>();
   }

   public long CreateOdooPlmRequest(string name, string description)
   {
      // Every request is created with eco type id 1 whatever the inputs, and the description is
      // stored in the Comments field.
      OdooDictionaryModel<PlmRequestOdooModel> plmRequest = OdooDictionaryModel.Create(() => new PlmRequestOdooModel()
      {
         Name = name,
         Comments = description,
         MrpEcoTypeId = 1
      });
      
      long result = CreateItem(plmRequest);
      
      return result;
   }

   /// <summary>
   /// Crée un PLM Request avec les éléments à modifier
   /// </summary>
   public long CreateOdooPlmRequestWithAffectedItems(string name, string description, IList<OdooEcoAffectedItem> affectedItems)
   {
      // Linking needs the id of the created request, so creation must come first.
      long plmRequestId = CreateOdooPlmRequest(name, description);
      
      LinkAffectedItems(plmRequestId, affectedItems);

      return plmRequestId;
   }

   /// <summary>
   /// Each affected item becomes its own line record through a separate CreateItem call. An empty
   /// list creates no lines.
   /// </summary>
   public void LinkAffectedItems(long plmRequestId, IList<OdooEcoAffectedItem> affectedItems)
   {
      // Lier les lignes d’eco à la demande
      foreach (var item in affectedItems)
      {
         var line = OdooDictionaryModel.Create(() => new PlmRequestLineOdooModel()
         {
            PlmRequestId = plmRequestId,
            ProductTmplId = item.ProductTmplId,
            BomId = item.BomId
         });
 
         CreateItem(line);
      }
   }

   public bool PromotePlmRequest(long plmRequestId, StatusPlmRequestOdooEnum status)
   {
      // Only Status is set in the dictionary model, so the update sends just that field.
      var update = OdooDictionaryModel.Create(() => new PlmRequestOdooModel()
      {
         Status = status
      });
      
      var result = UpdateItem(plmRequestId, update);
      
      return result;
   }

   public long CreatePlmRequestWithAffectedItemsAndPromoteToGenerated(string name, string description,
      IList<OdooEcoAffectedItem> affectedItems)
   {
      long plmRequestId = CreateOdooPlmRequest(name, description);
      
      LinkAffectedItems(plmRequestId, affectedItems);
      
      // The request is moved to Approved before Generated. The boolean results of both promotions
      // are discarded, so a failed promotion does not stop this method.
      PromotePlmRequest(plmRequestId, StatusPlmRequestOdooEnum.Approved);

      PromotePlmRequest(plmRequestId, StatusPlmRequestOdooEnum.Generated);

      return plmRequestId;
   }

   public IList<PlmRequestOdooModel> LoadAllPlmRequests()
   {
      var result = LoadItems<PlmRequestOdooModel>();
      return result;
   }
}
