/*
 * Turns an Odoo model's field metadata into .NET model source text. A client obtained from the
 * base fetches the metadata. OdooModelMapper converts it to a string, and an empty string is
 * returned when no metadata could be read.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Prireto.Common.Abstractions.Caching;
using Prireto.Integration.Odoo.Interfaces;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;
using PortaCapena.OdooJsonRpcClient.Result;
using Serilog;

namespace Prireto.Integration.Odoo.Services;

public class ModelBuildServices : OdooServicesBase, IModelBuildServices
{
    public ModelBuildServices(IOdooConfigurationProvider configurationProvider, ICacheService cacheService, ILoggerFactory loggerFactory) : base(configurationProvider, cacheService, loggerFactory)
    {
    }
    public string BuildModel( string odooModelName)
    {
        var odooClient = GetOdooClient();

        var model = GetModel( odooClient, odooModelName );
        // A failed or empty metadata fetch gives an empty string, so callers receive no generated
        // text.
        if( model == null )
        {
            return String.Empty;
        }

        var dotNetModel = OdooModelMapper.GetDotNetModel(odooModelName, model, true);
        
        return dotNetModel;
    }

    private Dictionary<string, OdooPropertyInfo>? GetModel(OdooClient odooClient, string odooModelName)
    {
        // The result starts as a fresh OdooResult, so a result object exists to read even when the
        // remote call throws.
        var result = new OdooResult<Dictionary<string, OdooPropertyInfo>?>();
        try 
        {
            // The async metadata call is run on the thread pool and then blocked on, which lets
            // this method stay synchronous.
            result = Task.Run( async () => 
            {
                var asyncResult = await  odooClient.GetModelAsync( odooModelName );
                return asyncResult;  
            } ).ConfigureAwait(false).GetAwaiter().GetResult();
        } 
        catch(Exception ex )
        {
            // The error is logged through the static Serilog logger, not the injected logger
            // factory. Execution then falls through and returns the Value of the initial result.
            Log.Logger.Error( ex, "Failed ModelBuildServices.GetModel {odooModelName} -> {exceptionMessage}", odooModelName, ex.Message );
        }
        return result.Value;
    }
}
