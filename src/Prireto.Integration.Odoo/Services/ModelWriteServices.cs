/*
 * Generates C# source files for an Odoo domain: a model file, a service interface and a service
 * class. Each Write method first resolves an output directory with BuildDirectoryName and makes
 * sure it exists. It then composes a file name, builds the text with one of the Build...Content
 * helpers and writes it with FileHelper.CreateFile. It reports the path in a response object.
 * Output directories and namespaces come from the injected write configuration, and the model text
 * must already exist, for example as produced by a model builder.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using Prireto.Common.Abstractions.Caching;
using Prireto.Common.Core.Utils;
using Prireto.Integration.Odoo.Domain;
using Prireto.Integration.Odoo.Interfaces;
using Microsoft.Extensions.Logging;

namespace Prireto.Integration.Odoo.Services;

public class ModelWriteServices : OdooServicesBase, IModelWriteServices
{
    /// <summary>
    /// Supplies RootDirectory, the base folder for output, and RootNamespace, the prefix of every
    /// generated namespace.
    /// </summary>
    private readonly MTOdooDomainModelWriteConfig _writeConfig;
    /// <summary>
    /// Emitted as using directives, in this order, at the top of every generated model file.
    /// </summary>
    private readonly IList<string> _standardModelUsingClauses = new List<string>
    {
        "Newtonsoft.Json",
        "Newtonsoft.Json.Converters",
        "PortaCapena.OdooJsonRpcClient.Attributes",
        "PortaCapena.OdooJsonRpcClient.Converters",
        "PortaCapena.OdooJsonRpcClient.Models",
        "System.Runtime.Serialization",
    };
    /// <summary>
    /// Emitted at the top of every generated service file, followed by the domain's model
    /// namespace.
    /// </summary>
    private readonly IList<string> _standardServiceUsingClauses = new List<string>
    {
        "Prireto.Integration.Odoo.Domain",
        "Prireto.Integration.Odoo.Interfaces",
        "PortaCapena.OdooJsonRpcClient",
        "Serilog"
    };

    public ModelWriteServices( IOdooConfigurationProvider configurationProvider, ICacheService cacheService, ILoggerFactory loggerFactory, MTOdooDomainModelWriteConfig writeConfig ) : base(configurationProvider, cacheService, loggerFactory)
    {
        _writeConfig = writeConfig;
    }
    /// <summary>
    /// Writes the model into root/Models/&lt;Domain&gt;/&lt;ClassName&gt;.cs. For example, domain
    /// "Company" and class "ResCompanyOdooModel" give Models, then Company, then
    /// ResCompanyOdooModel.cs under the resolved root.
    /// </summary>
    public MTOdooDomainModelWriteResponse WriteModel( MTOdooDomainModel odooDomainModel )
    {
        var result = new MTOdooDomainModelWriteResponse();

        var safeDirectory = BuildDirectoryName( "Models", odooDomainModel.Domain );
        FileHelper.EnsureDirectoryExists( safeDirectory );

        // EnsureTrailingDelimiter keeps the directory and file name from being run together.
        var filename = FileHelper.EnsureTrailingDelimiter(safeDirectory) + odooDomainModel.ClassName + ".cs";
        var content = BuildModelFileContent("Models", odooDomainModel.Domain, odooDomainModel.Model);
        FileHelper.CreateFile( filename, content );

        result.FileName = filename;
        result.Message = "Successfully created ModelFile " + filename + " for model " + odooDomainModel.ClassName; 

        return result;
    }
    /// <summary>
    /// Writes I&lt;Domain&gt;Services.cs into root/Interfaces with no domain subfolder. The name
    /// depends only on the domain, so every model of one domain targets the same interface file.
    /// </summary>
    public MTOdooDomainModelWriteResponse WriteServiceInterface( MTOdooDomainModel odooDomainModel )
    {
        var result = new MTOdooDomainModelWriteResponse();

        var safeDirectory = BuildDirectoryName("Interfaces");
        FileHelper.EnsureDirectoryExists(safeDirectory);

        var filename = FileHelper.EnsureTrailingDelimiter(safeDirectory) + "I" + odooDomainModel.Domain + "Services.cs";
        var content = BuildServiceInterfaceFileContent( "Interfaces", odooDomainModel.Domain, odooDomainModel.ClassName);
        FileHelper.CreateFile(filename, content);

        result.FileName = filename;
        result.Message = $"Successfully created {filename} for {odooDomainModel.ClassName}";

        return result;
    }
    /// <summary>
    /// Writes &lt;Domain&gt;Services.cs into root/Services. Like the interface, the file name
    /// depends only on the domain.
    /// </summary>
    public MTOdooDomainModelWriteResponse WriteService( MTOdooDomainModel odooDomainModel ) 
    {
        var result = new MTOdooDomainModelWriteResponse();

        var safeDirectory = BuildDirectoryName( "Services");
        FileHelper.EnsureDirectoryExists(safeDirectory);

        var filename = FileHelper.EnsureTrailingDelimiter(safeDirectory) + odooDomainModel.Domain + "Services.cs";
        var content = BuildServiceFileContent("Services", odooDomainModel.Domain, odooDomainModel.ClassName);
        FileHelper.CreateFile(filename, content);

        result.FileName = filename;
        result.Message = $"Successfully created {filename} for {odooDomainModel.ClassName}";

        return result;
    }
    /// <summary>
    /// Produces a service class that derives from OdooServicesBase and implements
    /// I&lt;domain&gt;Services. Its Load method creates an OdooRepository for the class and
    /// delegates to a generated paging loop.
    /// </summary>
    private string BuildServiceFileContent( string folder, string domain, string className )
    {
        var stringBuilder = new StringBuilder();
        foreach( var usingClause in _standardServiceUsingClauses )
        {
            stringBuilder.AppendLine( $"using {usingClause};" );
        }
        // Matches the namespace BuildModelFileContent writes when its folder is "Models", so the
        // generated service can see the generated model class.
        stringBuilder.AppendLine( $"using {_writeConfig.RootNamespace}.Models.{domain};" );
        stringBuilder.AppendLine();

        stringBuilder.AppendLine( $"namespace {_writeConfig.RootNamespace}.{folder};" );
        stringBuilder.AppendLine();
        
        stringBuilder.AppendLine( $"public class {domain}Services: OdooServicesBase, I{domain}Services" );
        stringBuilder.AppendLine( "{" );
        stringBuilder.AppendLine( $"  public {domain}Services( MTOdooConfig config, ILogger logger ) : base( config, logger )" );
        stringBuilder.AppendLine( "  {" );
        stringBuilder.AppendLine( "  }" );
        stringBuilder.AppendLine();
        
        stringBuilder.AppendLine( $"  public IList<{className}> Load() " );
        stringBuilder.AppendLine("  {");
        stringBuilder.AppendLine( "    var config = GetOdooConfig();" );
        stringBuilder.AppendLine( $"    var repository = new OdooRepository<{className}>( config );" );
        stringBuilder.AppendLine( "" );
        stringBuilder.AppendLine( "    var items = DoLoadItems( repository );" );
        stringBuilder.AppendLine( "    return items;" );
        
        stringBuilder.AppendLine( "  }" );
        stringBuilder.AppendLine();

        // The generated loop reads pages of 100, skipping pageIndex * 100 rows, so page 2 skips
        // 200. It stops on an empty or null page, or on a failed query, and returns everything
        // gathered up to that point.
        stringBuilder.AppendLine( $"  private IList<{className}> DoLoadItems( OdooRepository<{className}> repository )   " );
        stringBuilder.AppendLine("  {                                                                                  ");
        stringBuilder.AppendLine( $"    IList<{className}> result = new List<{className}>();                             " );
        stringBuilder.AppendLine();
        
        stringBuilder.AppendLine("    try                                      ");
        stringBuilder.AppendLine("    {                                        ");

        stringBuilder.AppendLine("      bool bDone = false;                    ");
         stringBuilder.AppendLine();
        
        stringBuilder.AppendLine("      int pageIndex = 0;                      ");
        stringBuilder.AppendLine("      int batchSize = 100;                    ");
        stringBuilder.AppendLine("      while ( !bDone )                        ");
        stringBuilder.AppendLine("      {                                       ");
        stringBuilder.AppendLine("        var skipNr = pageIndex * batchSize;   ");
        stringBuilder.AppendLine();

        stringBuilder.AppendLine("        var queryResult = Task.Run( async () =>  await repository.Query()                                                         ");
        stringBuilder.AppendLine("                                                                 .Skip( skipNr )                                                  ");
        stringBuilder.AppendLine("                                                                 .Take( batchSize )                                               ");
        stringBuilder.AppendLine("                                                                 .ToListAsync() ).ConfigureAwait(false).GetAwaiter().GetResult(); ");
        stringBuilder.AppendLine();

        // A page of any nonzero size lets the loop continue, so the loop ends only on a later
        // empty page. With 250 records, pages 0 to 2 return 100, 100 and 50 items, and page 3
        // returns none and ends the loop after four requests.
        stringBuilder.AppendLine("        if( queryResult.Succeed )                 ");
        stringBuilder.AppendLine("        {                                         ");
        stringBuilder.AppendLine("          if( ( queryResult.Value != null ) &&    ");
        stringBuilder.AppendLine("              ( queryResult.Value.Length > 0 ))   ");
        stringBuilder.AppendLine("          {                                       ");
        stringBuilder.AppendLine("            var items = queryResult.Value;        ");
        stringBuilder.AppendLine("            foreach (var item in items)           ");
        stringBuilder.AppendLine("            {                                     ");
        stringBuilder.AppendLine("              result.Add( item );                 ");
        stringBuilder.AppendLine("            }                                     ");
        stringBuilder.AppendLine("          }                                       ");
        stringBuilder.AppendLine("          else                                    ");
        stringBuilder.AppendLine("          {                                       ");
        stringBuilder.AppendLine("            bDone = true;                         ");
        stringBuilder.AppendLine("          }                                       ");
        stringBuilder.AppendLine("        }                                         ");
        stringBuilder.AppendLine("        else                                      ");
        stringBuilder.AppendLine("        {                                         ");
        // The class name is spliced into the generated string literal. {errorReason} stays as a
        // structured-logging placeholder in the emitted code.
        stringBuilder.AppendLine("          _logger.Error( \"Failed loading [" + className + "] with reason : {errorReason}\",  queryResult.Message ); ");
        stringBuilder.AppendLine("          bDone = true;                           ");
        stringBuilder.AppendLine("        }                                         ");
        stringBuilder.AppendLine();

        stringBuilder.AppendLine("        pageIndex++;                              ");
        stringBuilder.AppendLine("      }                                          ");
        stringBuilder.AppendLine("    }                                          ");
        
        // An exception thrown anywhere in the generated loop is caught and logged, and the items
        // collected so far are still returned.
        stringBuilder.AppendLine("    catch (Exception ex )                      ");
        stringBuilder.AppendLine("    {                                          ");
        stringBuilder.AppendLine("      _logger.Error( ex, \"Failed " + domain + "Services.DoLoadItems -> {exceptionMessage}\", ex.Message ); ");
        stringBuilder.AppendLine("    }                ");
        stringBuilder.AppendLine("    return result;   ");

        stringBuilder.AppendLine();

        stringBuilder.AppendLine("  }                  ");
        stringBuilder.AppendLine();
        
        stringBuilder.AppendLine( "}" );
        stringBuilder.AppendLine();

        return stringBuilder.ToString();
    }
    /// <summary>
    /// Produces an interface file holding only the domain model using and a single Load method that
    /// returns a list of the class.
    /// </summary>
    private string BuildServiceInterfaceFileContent( string folder, string domain, string className )
    {
        var stringBuilder = new StringBuilder();
        stringBuilder.AppendLine( $"using {_writeConfig.RootNamespace}.Models.{domain};" );
        stringBuilder.AppendLine();

        stringBuilder.AppendLine( $"namespace {_writeConfig.RootNamespace}.{folder};" );
        stringBuilder.AppendLine();
        
        stringBuilder.AppendLine( $"public interface I{domain}Services" );
        stringBuilder.AppendLine( "{" );
        stringBuilder.AppendLine( $"  IList<{className}> Load();" );
        stringBuilder.AppendLine( "}" );
        stringBuilder.AppendLine();

        return stringBuilder.ToString();
    }
    /// <summary>
    /// Writes the standard usings, a creation-time header, a file-scoped namespace
    /// root.&lt;folder&gt;.&lt;domain&gt;, and then the model text unchanged. The text must
    /// therefore be declarations that are valid after a file-scoped namespace.
    /// </summary>
    private string BuildModelFileContent( string folder, string domain, string model )
    {
        var stringBuilder = new StringBuilder();
        foreach( var usingClause in _standardModelUsingClauses )
        {
            stringBuilder.AppendLine( $"using {usingClause};" );
        }
        stringBuilder.AppendLine();
        
        stringBuilder.AppendLine( "// " );
        // The timestamp uses local time formatted with the current culture's short date and time
        // patterns.
        stringBuilder.AppendLine( $"// Created on : {DateTime.Now.ToShortDateString()} - {DateTime.Now.ToShortTimeString()}" );
        stringBuilder.AppendLine( "// " );
        stringBuilder.AppendLine();

        stringBuilder.AppendLine( $"namespace {_writeConfig.RootNamespace}.{folder}.{domain};" );
        stringBuilder.AppendLine();

        stringBuilder.AppendLine( model );

        return stringBuilder.ToString();
    }
    /// <summary>
    /// Builds root, then folder, then an optional domain. RootDirectory is replaced with the system
    /// temp path when it is empty or fails FileHelper.IsValidFilename.
    /// </summary>
    private string BuildDirectoryName( string folder, string domain = "" )
    {
        var safeDirectory = _writeConfig.RootDirectory;
        if (string.IsNullOrEmpty(safeDirectory) || !FileHelper.IsValidFilename(safeDirectory))
        {
            safeDirectory = Path.GetTempPath();
        }

        var safeFolder = FileHelper.EnsureTrailingDelimiter( safeDirectory ) + folder;
        // If appending the folder fails the check, the root alone is used and the folder is
        // dropped.
        if( !FileHelper.IsValidFilename( safeFolder ))
        {
            safeFolder = safeDirectory;
        }

        // The interface and service writers leave domain empty, so their files go directly into
        // the folder.
        if( !string.IsNullOrEmpty( domain ))
        {
            safeFolder = FileHelper.EnsureTrailingDelimiter( safeFolder ) + domain;
            // A failing domain falls back to the root, not to root plus folder, so both the folder
            // and the domain are dropped.
            if( !FileHelper.IsValidFilename( safeFolder ))
            {
                safeFolder = safeDirectory;
            }
        }

        return safeFolder;
    }    
}
