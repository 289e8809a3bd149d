using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.TimeTransaction;

[OdooTableName("account.analytic.line")]
[JsonConverter(typeof(OdooModelConverter))]
public class AccountAnalyticLineOdooModel : IOdooModel, IOdooAtributtesModel
{
    /// <summary>
    /// Timer Start
    /// </summary>   
    [JsonProperty("timer_start")]
    public DateTime? TimerStart { get; set; }

    /// <summary>
    /// Timer Last Stop
    /// </summary>   
    [JsonProperty("timer_pause")]
    public DateTime? TimerPause { get; set; }

    /// <summary>
    /// Is Timer Running
    /// </summary>   
    [JsonProperty("is_timer_running")]
    public bool? IsTimerRunning { get; set; }

    /// <summary>
    /// Session owner
    /// </summary>   
    /// <remarks>
    /// This field has many to many relation, we generated property for all ids in this field. 
    /// </remarks>
    [JsonProperty("user_timer_id")]
    public long[] UserTimerId { get; set; }

    /// <summary>
    /// Has Timer on Primary Timesheets
    /// </summary>   
    [JsonProperty("display_timer_start_primary")]
    public bool? DisplayTimerStartPrimary { get; set; }

    /// <summary>
    /// Display Stop Button
    /// </summary>   
    [JsonProperty("display_timer_stop")]
    public bool? DisplayTimerStop { get; set; }

    /// <summary>
    /// Display Pause Button
    /// </summary>   
    [JsonProperty("display_timer_pause")]
    public bool? DisplayTimerPause { get; set; }

    /// <summary>
    /// Display resume Button
    /// </summary>   
    [JsonProperty("display_timer_resume")]
    public bool? DisplayTimerResume { get; set; }

    /// <summary>
    /// Description
    /// </summary>   
    [JsonProperty("name")]
    public string Name { get; set; }

    /// <summary>
    /// Date
    /// </summary>   
    [JsonProperty("date")]
    public DateTime Date { get; set; }

    /// <summary>
    /// Amount
    /// </summary>   
    [JsonProperty("amount")]
    public decimal Amount { get; set; }

    /// <summary>
    /// Unit Amount
    /// </summary>   
    [JsonProperty("unit_amount")]
    public double? UnitAmount { get; set; }

    /// <summary>
    /// Unit of Measure
    /// </summary>   
    [JsonProperty("product_uom_id")]
    public long? ProductUomId { get; set; }

    /// <summary>
    /// UoM Category
    /// </summary>   
    [JsonProperty("product_uom_category_id")]
    public long? ProductUomCategoryId { get; set; }

    /// <summary>
    /// Account
    /// </summary>   
    [JsonProperty("account_id")]
    public long AccountId { get; set; }

    /// <summary>
    /// Customer
    /// </summary>   
    [JsonProperty("partner_id")]
    public long? PartnerId { get; set; }

    /// <summary>
    /// User
    /// </summary>   
    [JsonProperty("user_id")]
    public long? UserId { get; set; }

    /// <summary>
    /// Tags
    /// </summary>   
    /// <remarks>
    /// This field has many to many relation, we generated property for all ids in this field. 
    /// </remarks>
    [JsonProperty("tag_ids")]
    public long[] TagIds { get; set; }

    /// <summary>
    /// Company
    /// </summary>   
    [JsonProperty("company_id")]
    public long CompanyId { get; set; }

    /// <summary>
    /// Currency
    /// </summary>   
    [JsonProperty("currency_id")]
    public long? CurrencyId { get; set; }

    /// <summary>
    /// Access Group
    /// </summary>   
    [JsonProperty("group_id")]
    public long? GroupId { get; set; }

    /// <summary>
    /// Category
    /// </summary>   
    [JsonProperty("category")]
    public CategoryAccountAnalyticLineOdooEnum? Category { get; set; }

    /// <summary>
    /// ID
    /// </summary>   
    [JsonProperty("id")]
    public long Id { get; set; }

    /// <summary>
    /// Last Modified on
    /// </summary>   
    [JsonProperty("__last_update")]
    public DateTime? LastUpdate { get; set; }

    /// <summary>
    /// Display Name
    /// </summary>   
    [JsonProperty("display_name")]
    public string DisplayName { get; set; }

    /// <summary>
    /// Created by
    /// </summary>   
    [JsonProperty("create_uid")]
    public long? CreateUid { get; set; }

    /// <summary>
    /// Created on
    /// </summary>   
    [JsonProperty("create_date")]
    public DateTime? CreateDate { get; set; }

    /// <summary>
    /// Last Updated by
    /// </summary>   
    [JsonProperty("write_uid")]
    public long? WriteUid { get; set; }

    /// <summary>
    /// Last Updated on
    /// </summary>   
    [JsonProperty("write_date")]
    public DateTime? WriteDate { get; set; }

    /// <summary>
    /// Product
    /// </summary>   
    [JsonProperty("product_id")]
    public long? ProductId { get; set; }

    /// <summary>
    /// Financial Account
    /// </summary>   
    [JsonProperty("general_account_id")]
    public long? GeneralAccountId { get; set; }

    /// <summary>
    /// Move
    /// </summary>   
    [JsonProperty("move_id")]
    public long? MoveId { get; set; }

    /// <summary>
    /// Code
    /// </summary>   
    [JsonProperty("code")]
    public string Code { get; set; }

    /// <summary>
    /// Ref.
    /// </summary>   
    [JsonProperty("ref")]
    public string Ref { get; set; }

    /// <summary>
    /// Task
    /// </summary>   
    [JsonProperty("task_id")]
    public long? TaskId { get; set; }

    /// <summary>
    /// Project
    /// </summary>   
    [JsonProperty("project_id")]
    public long? ProjectId { get; set; }

    /// <summary>
    /// Employee
    /// </summary>   
    [JsonProperty("employee_id")]
    public long? EmployeeId { get; set; }

    /// <summary>
    /// Department
    /// </summary>   
    [JsonProperty("department_id")]
    public long? DepartmentId { get; set; }

    /// <summary>
    /// Encoding uom
    /// </summary>   
    [JsonProperty("encoding_uom_id")]
    public long? EncodingUomId { get; set; }

    /// <summary>
    /// Leave Request
    /// </summary>   
    [JsonProperty("holiday_id")]
    public long? HolidayId { get; set; }

    /// <summary>
    /// Global Leave
    /// </summary>   
    [JsonProperty("global_leave_id")]
    public long? GlobalLeaveId { get; set; }

    /// <summary>
    /// Sales Order Line
    /// </summary>   
    [JsonProperty("so_line")]
    public long? SoLine { get; set; }

    /// <summary>
    /// Validated
    /// </summary>   
    [JsonProperty("validated")]
    public bool? Validated { get; set; }

    /// <summary>
    /// Validation Status
    /// </summary>   
    [JsonProperty("validated_status")]
    public ValidatedStatusAccountAnalyticLineOdooEnum ValidatedStatus { get; set; }

    /// <summary>
    /// User can validate
    /// </summary>   
    [JsonProperty("user_can_validate")]
    public bool? UserCanValidate { get; set; }

    /// <summary>
    /// Timesheet
    /// </summary>   
    [JsonProperty("is_timesheet")]
    public bool? IsTimesheet { get; set; }

    /// <summary>
    /// Duration
    /// </summary>   
    [JsonProperty("duration_unit_amount")]
    public double? DurationUnitAmount { get; set; }

    /// <summary>
    /// Validation Time
    /// </summary>   
    [JsonProperty("unit_amount_validate")]
    public double? UnitAmountValidate { get; set; }

    /// <summary>
    /// Display Timer
    /// </summary>   
    [JsonProperty("display_timer")]
    public bool? DisplayTimer { get; set; }

    /// <summary>
    /// Can Edit
    /// </summary>   
    [JsonProperty("can_edit")]
    public bool? CanEdit { get; set; }

    /// <summary>
    /// Ticket
    /// </summary>   
    [JsonProperty("helpdesk_ticket_id")]
    public long? HelpdeskTicketId { get; set; }

    /// <summary>
    /// Billable Type
    /// </summary>   
    [JsonProperty("timesheet_invoice_type")]
    public BillableTypeAccountAnalyticLineOdooEnum? TimesheetInvoiceType { get; set; }

    /// <summary>
    /// Invoiceable Client
    /// </summary>   
    [JsonProperty("commercial_partner_id")]
    public long? CommercialPartnerId { get; set; }

    /// <summary>
    /// Sales invoice
    /// </summary>   
    [JsonProperty("timesheet_invoice_id")]
    public long? TimesheetInvoiceId { get; set; }

    /// <summary>
    /// Order Reference
    /// </summary>   
    [JsonProperty("order_id")]
    public long? OrderId { get; set; }

    /// <summary>
    /// So line edited manually
    /// </summary>   
    [JsonProperty("is_so_line_edited")]
    public bool? IsSoLineEdited { get; set; }

    /// <summary>
    /// Sub sub task
    /// </summary>   
    [JsonProperty("x_studio_field_797rn")]
    public string XStudioField797Rn { get; set; }

    /// <summary>
    /// Sub module
    /// </summary>   
    [JsonProperty("x_studio_field_IsjCT")]
    public string XStudioFieldIsjct { get; set; }

    /// <summary>
    /// Module
    /// </summary>   
    [JsonProperty("x_studio_field_aDbBL")]
    public long? XStudioFieldAdbbl { get; set; }

    /// <summary>
    /// Product Module
    /// </summary>   
    [JsonProperty("x_studio_product")]
    public long? XStudioProduct { get; set; }

    /// <summary>
    /// Project_Task_ID
    /// </summary>   
    [JsonProperty("x_studio_task_id")]
    public int? XStudioTaskId { get; set; }

    /// <summary>
    /// Project_Name
    /// </summary>   
    [JsonProperty("x_studio_project_id")]
    public int? XStudioProjectId { get; set; }

    /// <summary>
    /// Sales project nr
    /// </summary>   
    [JsonProperty("x_studio_sales_project_nr")]
    public string XStudioSalesProjectNr { get; set; }

    /// <summary>
    /// Module
    /// </summary>   
    [JsonProperty("x_studio_field_LemmG")]
    public long? XStudioFieldLemmg { get; set; }

    /// <summary>
    /// Work done
    /// </summary>   
    [JsonProperty("x_studio_work_done")]
    public string XStudioWorkDone { get; set; }

    /// <summary>
    /// Product variant
    /// </summary>   
    [JsonProperty("x_studio_field_oJ05K")]
    public long? XStudioFieldOj05k { get; set; }
}
