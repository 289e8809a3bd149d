/*
 * Reads projects and tasks from Odoo and writes project changes back. Load and LoadTasks rely on
 * the inherited LoadItems helper. Update builds its own OdooRepository from the current
 * configuration and blocks until the asynchronous update finishes.
 */
using Prireto.Common.Abstractions.Caching;
using Prireto.Integration.Odoo.Exceptions;
using Prireto.Integration.Odoo.Interfaces;
using Prireto.Integration.Odoo.Models.Project;
using Microsoft.Extensions.Logging;
using PortaCapena.OdooJsonRpcClient;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Services;

public class ProjectServices : OdooServicesBase, IProjectServices
{
   private readonly ILogger<ProjectServices> _logger;

   public ProjectServices(IOdooConfigurationProvider configurationProvider, ICacheService cacheService, ILoggerFactory loggerFactory) : base(configurationProvider, cacheService, loggerFactory)
   {
      _logger = loggerFactory.CreateLogger<ProjectServices>();
   }

   public IList<ProjectProjectOdooModel> Load()
   {
      var result = LoadItems<ProjectProjectOdooModel>();

      return result;
   }

   public IList<ProjectTaskOdooModel> LoadTasks()
   {
      var result = LoadItems<ProjectTaskOdooModel>();

      return result;
   }

   public void Update(long projectId, OdooDictionaryModel<ProjectProjectOdooModel> model)
   {
      var config = GetOdooConfig();
      var repository = new OdooRepository<ProjectProjectOdooModel>(config);

      // UpdateAsync runs on a thread-pool task and is waited on synchronously, so Update stays a
      // blocking call. The third argument is passed as null.
      var updateResult = Task.Run(async () =>
      {
         var res = await repository.UpdateAsync(model, projectId, null);
         return res;
      }).ConfigureAwait(false).GetAwaiter().GetResult();

      // A failed update is thrown as an OdooConfigurationException that carries the server's error
      // message. Success is only logged at debug level.
      if (!updateResult.Succeed)
      {
         throw new OdooConfigurationException("Odoo Server Error: [" + updateResult.Error.Data.Message + "]");
      }

      _logger.LogDebug("Updated project {projectid}", projectId);
   }
}
