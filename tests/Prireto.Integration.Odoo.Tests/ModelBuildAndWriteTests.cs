/*
 * Checks the code generator against a running Odoo server. One test stores a record of a private
 * model so the server knows its fields, then asks ModelBuildServices for C# source and matches the
 * attributes, class header and property types. Another checks that an unknown model yields an
 * empty string. The last writes a model, a service interface and a service file under a temporary
 * root and checks their paths, namespaces and contents. The record is created before BuildModel is
 * called, since the expected output depends on the fields the server then holds.
 */
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;
using Prireto.Integration.Odoo.Domain;
using Prireto.Integration.Odoo.Services;

namespace Prireto.Integration.Odoo.Tests;

/// <summary>
/// Takes the shared server fixture through the primary constructor and passes it to OdooTestBase,
/// which supplies Configuration, Cache, Logging and Unique.
/// </summary>
public class ModelBuildAndWriteTests(OdooServerFixture fixture) : OdooTestBase(fixture)
{
    /// <summary>Records of a model only this test file uses, so the field types the server works out stay known.</summary>
    [OdooTableName("codegen.sample")]
    [JsonConverter(typeof(OdooModelConverter))]
    private class SampleOdooModel : IOdooModel
    {
        /// <summary>
        /// These are the CLR types the test sends, and the generated class may differ. Name comes
        /// back as a non-nullable string, TagIds as long[] without a question mark, and StartDate,
        /// sent as a string, as DateTime?.
        /// </summary>
        [JsonProperty("id")]         public long    Id        { get; set; }
        [JsonProperty("name")]       public string? Name      { get; set; }
        [JsonProperty("seats")]      public int?    Seats     { get; set; }
        [JsonProperty("length_m")]   public double? LengthM   { get; set; }
        [JsonProperty("partner_id")] public long?   PartnerId { get; set; }
        [JsonProperty("tag_ids")]    public long[]? TagIds    { get; set; }
        [JsonProperty("start_date")] public string? StartDate { get; set; }
    }

    [Fact]
    public void Builds_a_model_class_from_the_records_the_server_holds()
    {
        // Creating this one record is what gives codegen.sample and its fields to the server.
        // OdooDictionaryModel.Create takes the values set in the lambda, and Unique keeps the name
        // apart from records left by earlier runs.
        new GenericOdooServices(Configuration, Cache, Logging).CreateItem(OdooDictionaryModel.Create(() => new SampleOdooModel
            { Name = Unique("Sample"), Seats = 40, LengthM = 12.5, PartnerId = 7, TagIds = new long[] { 1, 2 }, StartDate = "2024-05-01" }));

        string code = new ModelBuildServices(Configuration, Cache, Logging).BuildModel("codegen.sample");

        // The table attribute must be the very first text of the output, so nothing such as using
        // lines may come before it.
        Assert.StartsWith("[OdooTableName(\"codegen.sample\")]", code);
        Assert.Contains("[JsonConverter(typeof(OdooModelConverter))]", code);
        // The class name follows from the model name: codegen.sample becomes CodegenSample with
        // OdooModel appended.
        Assert.Contains("public class CodegenSampleOdooModel : IOdooModel, IOdooAtributtesModel", code);
        // Line endings are normalised to \n first, so this multi-line match holds on any platform.
        // The doc comment for partner_id is expected to read Partner.
        Assert.Contains("    /// Partner\n    /// </summary>\n    [JsonProperty(\"partner_id\")]\n    public long? PartnerId { get; set; }", code.ReplaceLineEndings("\n"));
        Assert.Contains("public long Id { get; set; }", code);
        Assert.Contains("public string Name { get; set; }", code);
        Assert.Contains("public int? Seats { get; set; }", code);
        Assert.Contains("public double? LengthM { get; set; }", code);
        Assert.Contains("public long[] TagIds { get; set; }", code);
        Assert.Contains("public DateTime? StartDate { get; set; }", code);
        // CreateDate and Active are not set on SampleOdooModel, so they are expected to come from
        // fields the server reports beyond those the record supplied.
        Assert.Contains("public DateTime? CreateDate { get; set; }", code);
        Assert.Contains("public bool? Active { get; set; }", code);
    }

    [Fact]
    public void A_model_the_server_does_not_know_gives_an_empty_string()
    {
        // An unknown model name must give string.Empty, not null and not an exception.
        Assert.Equal(string.Empty, new ModelBuildServices(Configuration, Cache, Logging).BuildModel("codegen.unknown"));
    }

    [Fact]
    public void Writes_the_model_interface_and_service_files_under_the_root_directory()
    {
        // A fresh directory per run, which the finally block deletes even when an assert fails.
        string root = Path.Combine(Path.GetTempPath(), Unique("codegen"));
        try
        {
            // RootNamespace and RootDirectory set the namespace and folder prefixes that every
            // written file is checked against.
            ModelWriteServices services = new ModelWriteServices(Configuration, Cache, Logging,
                                                                 new MTOdooDomainModelWriteConfig { RootNamespace = "Acme.Odoo", RootDirectory = root });
            // Domain picks both the subfolder and namespace segment of the model file and the
            // Stock prefix of the interface and service names.
            MTOdooDomainModel model = new MTOdooDomainModel { ClassName = "StockQuantOdooModel", Domain = "Stock", Model = "public class StockQuantOdooModel { }" };

            // Each write returns the full path it used and a Success flag; the three flags are
            // checked together at the end.
            MTOdooDomainModelWriteResponse modelFile     = services.WriteModel(model);
            MTOdooDomainModelWriteResponse interfaceFile = services.WriteServiceInterface(model);
            MTOdooDomainModelWriteResponse serviceFile   = services.WriteService(model);

            // Model files go to Root/Models/Domain/ClassName.cs with the namespace
            // RootNamespace.Models.Domain, and the Model text is copied in as given.
            Assert.Equal(Path.Combine(root, "Models", "Stock", "StockQuantOdooModel.cs"), modelFile.FileName);
            Assert.Contains("namespace Acme.Odoo.Models.Stock;", File.ReadAllText(modelFile.FileName));
            Assert.Contains("public class StockQuantOdooModel { }", File.ReadAllText(modelFile.FileName));
            // Interface and service files sit directly under Interfaces and Services and are named
            // after the domain (Stock gives IStockServices and StockServices), not after the
            // class.
            Assert.Equal(Path.Combine(root, "Interfaces", "IStockServices.cs"), interfaceFile.FileName);
            Assert.Contains("public interface IStockServices", File.ReadAllText(interfaceFile.FileName));
            Assert.Contains("IList<StockQuantOdooModel> Load();", File.ReadAllText(interfaceFile.FileName));
            Assert.Equal(Path.Combine(root, "Services", "StockServices.cs"), serviceFile.FileName);
            Assert.Contains("public class StockServices: OdooServicesBase, IStockServices", File.ReadAllText(serviceFile.FileName));
            Assert.True(modelFile.Success && interfaceFile.Success && serviceFile.Success);
        }
        finally
        {
            // The recursive delete also removes the Models, Interfaces and Services subfolders the
            // writes created.
            if (Directory.Exists(root)) Directory.Delete(root, true);
        }
    }
}
