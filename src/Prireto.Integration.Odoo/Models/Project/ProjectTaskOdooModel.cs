/*
 * Represents one Odoo project.task record as a flat set of typed properties for the PortaCapena
 * Odoo JSON-RPC client. Each property is bound by its JsonProperty attribute to an Odoo field
 * name, so the C# name is free to differ but the string must match the server field exactly.
 * OdooTableName names the Odoo model the class stands for, and OdooModelConverter is registered as
 * the JSON converter for the whole type, so reading and writing go through it rather than through
 * default Newtonsoft handling. The class holds no logic and no shared state, and every member is
 * an auto-property.
 */
using System;
using Newtonsoft.Json;
using PortaCapena.OdooJsonRpcClient.Attributes;
using PortaCapena.OdooJsonRpcClient.Converters;
using PortaCapena.OdooJsonRpcClient.Models;

namespace Prireto.Integration.Odoo.Models.Project
{
    /// <summary>
    /// The string is the Odoo model name; changing it would point the class at a different model,
    /// while every JsonProperty key below would still be a project.task field name.
    /// </summary>
    [OdooTableName("project.task")]
    [JsonConverter(typeof(OdooModelConverter))]
    public class ProjectTaskOdooModel : IOdooModel, IOdooAtributtesModel
    {
        /// <summary>
        /// Date fields use DateTime? so an unset value stays null; a plain DateTime would instead
        /// read as DateTime.MinValue and could be mistaken for a real time.
        /// </summary>
        [JsonProperty("timer_start")]
        public DateTime? TimerStart { get; set; }

        [JsonProperty("timer_pause")]
        public DateTime? TimerPause { get; set; }

        [JsonProperty("is_timer_running")]
        public bool? IsTimerRunning { get; set; }

        /// <summary>
        /// Properties typed long[]? hold lists of related record ids, as here; null and an empty
        /// array are distinct states, so reading code should check for both before it indexes or
        /// counts.
        /// </summary>
        [JsonProperty("user_timer_id")]
        public long[]? UserTimerId { get; set; }

        [JsonProperty("display_timer_start_primary")]
        public bool? DisplayTimerStartPrimary { get; set; }

        [JsonProperty("display_timer_stop")]
        public bool? DisplayTimerStop { get; set; }

        [JsonProperty("display_timer_pause")]
        public bool? DisplayTimerPause { get; set; }

        [JsonProperty("display_timer_resume")]
        public bool? DisplayTimerResume { get; set; }

        /// <summary>
        /// The rating group mixes an id list, a last value, two text fields and two aggregates;
        /// RatingCount is int? and RatingAvg is double?, so an average such as 4.5 keeps its
        /// fraction while the count stays whole.
        /// </summary>
        [JsonProperty("rating_ids")]
        public long[]? RatingIds { get; set; }

        [JsonProperty("rating_last_value")]
        public double? RatingLastValue { get; set; }

        [JsonProperty("rating_last_feedback")]
        public string? RatingLastFeedback { get; set; }

        [JsonProperty("rating_last_image")]
        public string? RatingLastImage { get; set; }

        [JsonProperty("rating_count")]
        public int? RatingCount { get; set; }

        [JsonProperty("rating_avg")]
        public double? RatingAvg { get; set; }

        /// <summary>
        /// ActivityIds is an id list, while the activity fields after it hold single values, so a
        /// task with three activities still has only one ActivityState and one ActivityDateDeadline
        /// in this model.
        /// </summary>
        [JsonProperty("activity_ids")]
        public long[]? ActivityIds { get; set; }

        /// <summary>
        /// Enum-typed properties such as this one can hold only the members their enum declares; a
        /// server value the enum does not cover has no member to be stored in.
        /// </summary>
        [JsonProperty("activity_state")]
        public ActivityStateProjectTaskOdooEnum? ActivityState { get; set; }

        [JsonProperty("activity_user_id")]
        public long? ActivityUserId { get; set; }

        [JsonProperty("activity_type_id")]
        public long? ActivityTypeId { get; set; }

        [JsonProperty("activity_type_icon")]
        public string? ActivityTypeIcon { get; set; }

        [JsonProperty("activity_date_deadline")]
        public DateTime? ActivityDateDeadline { get; set; }

        [JsonProperty("my_activity_date_deadline")]
        public DateTime? MyActivityDateDeadline { get; set; }

        [JsonProperty("activity_summary")]
        public string? ActivitySummary { get; set; }

        [JsonProperty("activity_exception_decoration")]
        public ActivityExceptionDecorationProjectTaskOdooEnum? ActivityExceptionDecoration { get; set; }

        [JsonProperty("activity_exception_icon")]
        public string? ActivityExceptionIcon { get; set; }

        [JsonProperty("activity_calendar_event_id")]
        public long? ActivityCalendarEventId { get; set; }

        /// <summary>
        /// Message fields pair bool? flags with int? counters, so a counter of 0 and a counter that
        /// was never filled (null) stay distinguishable.
        /// </summary>
        [JsonProperty("message_is_follower")]
        public bool? MessageIsFollower { get; set; }

        [JsonProperty("message_follower_ids")]
        public long[]? MessageFollowerIds { get; set; }

        [JsonProperty("message_partner_ids")]
        public long[]? MessagePartnerIds { get; set; }

        [JsonProperty("message_ids")]
        public long[]? MessageIds { get; set; }

        [JsonProperty("has_message")]
        public bool? HasMessage { get; set; }

        [JsonProperty("message_unread")]
        public bool? MessageUnread { get; set; }

        [JsonProperty("message_unread_counter")]
        public int? MessageUnreadCounter { get; set; }

        [JsonProperty("message_needaction")]
        public bool? MessageNeedaction { get; set; }

        [JsonProperty("message_needaction_counter")]
        public int? MessageNeedactionCounter { get; set; }

        [JsonProperty("message_has_error")]
        public bool? MessageHasError { get; set; }

        [JsonProperty("message_has_error_counter")]
        public int? MessageHasErrorCounter { get; set; }

        [JsonProperty("message_attachment_count")]
        public int? MessageAttachmentCount { get; set; }

        [JsonProperty("message_main_attachment_id")]
        public long? MessageMainAttachmentId { get; set; }

        [JsonProperty("website_message_ids")]
        public long[]? WebsiteMessageIds { get; set; }

        [JsonProperty("message_has_sms_error")]
        public bool? MessageHasSmsError { get; set; }

        /// <summary>
        /// Text fields are string? and can be null as well as empty; code that builds output from
        /// them should handle both cases.
        /// </summary>
        [JsonProperty("email_cc")]
        public string? EmailCc { get; set; }

        [JsonProperty("access_url")]
        public string? AccessUrl { get; set; }

        [JsonProperty("access_token")]
        public string? AccessToken { get; set; }

        [JsonProperty("access_warning")]
        public string? AccessWarning { get; set; }

        /// <summary>
        /// bool? has three states, so a test like Active == true treats null the same as false,
        /// while !Active.HasValue picks out only the unset case.
        /// </summary>
        [JsonProperty("active")]
        public bool? Active { get; set; }

        [JsonProperty("name")]
        public string? Name { get; set; }

        [JsonProperty("description")]
        public string? Description { get; set; }

        /// <summary>
        /// Priority is typed with its own enum rather than a number or string, so only the enum's
        /// declared members can be assigned.
        /// </summary>
        [JsonProperty("priority")]
        public StarredProjectTaskOdooEnum? Priority { get; set; }

        [JsonProperty("sequence")]
        public int? Sequence { get; set; }

        [JsonProperty("stage_id")]
        public long? StageId { get; set; }

        [JsonProperty("tag_ids")]
        public long[]? TagIds { get; set; }

        /// <summary>
        /// Unlike the other enum properties this one is not nullable, so a new instance already
        /// holds the enum's zero value and there is no way to express that the field is unset.
        /// </summary>
        [JsonProperty("kanban_state")]
        public StatusProjectTaskOdooEnum KanbanState { get; set; }

        [JsonProperty("kanban_state_label")]
        public string? KanbanStateLabel { get; set; }

        /// <summary>
        /// CreateDate and WriteDate are nullable like the other dates; the model does nothing to
        /// keep them in step with LastUpdate further down.
        /// </summary>
        [JsonProperty("create_date")]
        public DateTime? CreateDate { get; set; }

        [JsonProperty("write_date")]
        public DateTime? WriteDate { get; set; }

        [JsonProperty("date_end")]
        public DateTime? DateEnd { get; set; }

        [JsonProperty("date_assign")]
        public DateTime? DateAssign { get; set; }

        [JsonProperty("date_deadline")]
        public DateTime? DateDeadline { get; set; }

        [JsonProperty("date_last_stage_update")]
        public DateTime? DateLastStageUpdate { get; set; }

        /// <summary>
        /// Single-record references such as ProjectId are long?, holding one id or null;
        /// DisplayProjectId has the same shape under a separate field name and is not tied to
        /// ProjectId in this class.
        /// </summary>
        [JsonProperty("project_id")]
        public long? ProjectId { get; set; }

        [JsonProperty("display_project_id")]
        public long? DisplayProjectId { get; set; }

        /// <summary>
        /// Hour quantities are double?, so a value such as 1.5 for an hour and a half is kept with
        /// its fraction.
        /// </summary>
        [JsonProperty("planned_hours")]
        public double? PlannedHours { get; set; }

        [JsonProperty("subtask_planned_hours")]
        public double? SubtaskPlannedHours { get; set; }

        /// <summary>
        /// UserIds is a list, so a task can reference several users, while ManagerId further down
        /// holds at most one.
        /// </summary>
        [JsonProperty("user_ids")]
        public long[]? UserIds { get; set; }

        [JsonProperty("portal_user_names")]
        public string? PortalUserNames { get; set; }

        /// <summary>
        /// Personal stage data comes as one id list and two single ids; nothing here keeps
        /// PersonalStageId inside PersonalStageTypeIds.
        /// </summary>
        [JsonProperty("personal_stage_type_ids")]
        public long[]? PersonalStageTypeIds { get; set; }

        [JsonProperty("personal_stage_id")]
        public long? PersonalStageId { get; set; }

        [JsonProperty("personal_stage_type_id")]
        public long? PersonalStageTypeId { get; set; }

        /// <summary>
        /// PartnerId holds an id, while the partner fields after it carry copied values such as
        /// email and city as plain strings.
        /// </summary>
        [JsonProperty("partner_id")]
        public long? PartnerId { get; set; }

        [JsonProperty("partner_is_company")]
        public bool? PartnerIsCompany { get; set; }

        [JsonProperty("commercial_partner_id")]
        public long? CommercialPartnerId { get; set; }

        [JsonProperty("partner_email")]
        public string? PartnerEmail { get; set; }

        [JsonProperty("partner_phone")]
        public string? PartnerPhone { get; set; }

        [JsonProperty("partner_city")]
        public string? PartnerCity { get; set; }

        [JsonProperty("manager_id")]
        public long? ManagerId { get; set; }

        /// <summary>
        /// CompanyId is a plain long rather than long?, so it reads 0 when never set, and an unset
        /// value cannot be told apart from an assigned 0.
        /// </summary>
        [JsonProperty("company_id")]
        public long CompanyId { get; set; }

        [JsonProperty("color")]
        public int? Color { get; set; }

        [JsonProperty("attachment_ids")]
        public long[]? AttachmentIds { get; set; }

        [JsonProperty("displayed_image_id")]
        public long? DisplayedImageId { get; set; }

        /// <summary>
        /// The three legend strings are independent text values; nothing here links them to
        /// KanbanState.
        /// </summary>
        [JsonProperty("legend_blocked")]
        public string? LegendBlocked { get; set; }

        [JsonProperty("legend_done")]
        public string? LegendDone { get; set; }

        [JsonProperty("legend_normal")]
        public string? LegendNormal { get; set; }

        [JsonProperty("is_closed")]
        public bool? IsClosed { get; set; }

        /// <summary>
        /// ParentId holds one id and ChildIds many; the model keeps them as independent values, so
        /// nothing here keeps a child's ParentId in step with its parent's ChildIds.
        /// </summary>
        [JsonProperty("parent_id")]
        public long? ParentId { get; set; }

        [JsonProperty("child_ids")]
        public long[]? ChildIds { get; set; }

        [JsonProperty("child_text")]
        public string? ChildText { get; set; }

        [JsonProperty("allow_subtasks")]
        public bool? AllowSubtasks { get; set; }

        [JsonProperty("subtask_count")]
        public int? SubtaskCount { get; set; }

        [JsonProperty("email_from")]
        public string? EmailFrom { get; set; }

        [JsonProperty("project_privacy_visibility")]
        public ProjectVisibilityProjectTaskOdooEnum? ProjectPrivacyVisibility { get; set; }

        /// <summary>
        /// Working time is split into hours and days, open and close, each a double?, so each of
        /// the four can be present or null on its own.
        /// </summary>
        [JsonProperty("working_hours_open")]
        public double? WorkingHoursOpen { get; set; }

        [JsonProperty("working_hours_close")]
        public double? WorkingHoursClose { get; set; }

        [JsonProperty("working_days_open")]
        public double? WorkingDaysOpen { get; set; }

        [JsonProperty("working_days_close")]
        public double? WorkingDaysClose { get; set; }

        [JsonProperty("is_private")]
        public bool? IsPrivate { get; set; }

        [JsonProperty("allow_task_dependencies")]
        public bool? AllowTaskDependencies { get; set; }

        /// <summary>
        /// DependOnIds and DependentIds are two separate id lists, and DependentTasksCount is a
        /// third, independent int?; the class does not recompute the count from the list.
        /// </summary>
        [JsonProperty("depend_on_ids")]
        public long[]? DependOnIds { get; set; }

        [JsonProperty("dependent_ids")]
        public long[]? DependentIds { get; set; }

        [JsonProperty("dependent_tasks_count")]
        public int? DependentTasksCount { get; set; }

        /// <summary>
        /// The recurrence group starts with two flags and a count; RecurrenceId holds the linked
        /// recurrence record as a single id.
        /// </summary>
        [JsonProperty("allow_recurring_tasks")]
        public bool? AllowRecurringTasks { get; set; }

        [JsonProperty("recurring_task")]
        public bool? RecurringTask { get; set; }

        [JsonProperty("recurring_count")]
        public int? RecurringCount { get; set; }

        [JsonProperty("recurrence_id")]
        public long? RecurrenceId { get; set; }

        /// <summary>
        /// RecurrenceUpdate and the repeat enums below constrain their fields to declared members,
        /// while RepeatInterval and RepeatNumber are free int? values with no range check in this
        /// class.
        /// </summary>
        [JsonProperty("recurrence_update")]
        public RecurrenceUpdateProjectTaskOdooEnum? RecurrenceUpdate { get; set; }

        [JsonProperty("recurrence_message")]
        public string? RecurrenceMessage { get; set; }

        /// <summary>
        /// RepeatInterval is a bare number that is read together with RepeatUnit; the model stores
        /// them separately and does not validate the pair.
        /// </summary>
        [JsonProperty("repeat_interval")]
        public int? RepeatInterval { get; set; }

        [JsonProperty("repeat_unit")]
        public RepeatUnitProjectTaskOdooEnum? RepeatUnit { get; set; }

        [JsonProperty("repeat_type")]
        public UntilProjectTaskOdooEnum? RepeatType { get; set; }

        /// <summary>
        /// RepeatUntil and RepeatNumber are separate fields, and RepeatType is the enum that sits
        /// beside them; the model does not enforce that only one of the two is filled.
        /// </summary>
        [JsonProperty("repeat_until")]
        public DateTime? RepeatUntil { get; set; }

        [JsonProperty("repeat_number")]
        public int? RepeatNumber { get; set; }

        [JsonProperty("repeat_on_month")]
        public RepeatOnMonthProjectTaskOdooEnum? RepeatOnMonth { get; set; }

        [JsonProperty("repeat_on_year")]
        public RepeatOnYearProjectTaskOdooEnum? RepeatOnYear { get; set; }

        /// <summary>
        /// Seven independent bool? flags follow, one per weekday name; each is read separately, so
        /// Mon = true and Wed = true with the rest false or null mark two days.
        /// </summary>
        [JsonProperty("mon")]
        public bool? Mon { get; set; }

        [JsonProperty("tue")]
        public bool? Tue { get; set; }

        [JsonProperty("wed")]
        public bool? Wed { get; set; }

        [JsonProperty("thu")]
        public bool? Thu { get; set; }

        [JsonProperty("fri")]
        public bool? Fri { get; set; }

        [JsonProperty("sat")]
        public bool? Sat { get; set; }

        [JsonProperty("sun")]
        public bool? Sun { get; set; }

        /// <summary>
        /// These four enum-typed fields each hold one member or null, and like the weekday flags
        /// they are not checked against each other here.
        /// </summary>
        [JsonProperty("repeat_day")]
        public RepeatDayProjectTaskOdooEnum? RepeatDay { get; set; }

        [JsonProperty("repeat_week")]
        public RepeatWeekProjectTaskOdooEnum? RepeatWeek { get; set; }

        [JsonProperty("repeat_weekday")]
        public DayOfTheWeekProjectTaskOdooEnum? RepeatWeekday { get; set; }

        [JsonProperty("repeat_month")]
        public RepeatMonthProjectTaskOdooEnum? RepeatMonth { get; set; }

        /// <summary>
        /// The four repeat_show flags are plain bool? values, set from whatever the server sends.
        /// </summary>
        [JsonProperty("repeat_show_dow")]
        public bool? RepeatShowDow { get; set; }

        [JsonProperty("repeat_show_day")]
        public bool? RepeatShowDay { get; set; }

        [JsonProperty("repeat_show_week")]
        public bool? RepeatShowWeek { get; set; }

        [JsonProperty("repeat_show_month")]
        public bool? RepeatShowMonth { get; set; }

        /// <summary>
        /// Analytic references follow the usual split: single accounts as long?, tags as an id
        /// list.
        /// </summary>
        [JsonProperty("analytic_account_id")]
        public long? AnalyticAccountId { get; set; }

        [JsonProperty("project_analytic_account_id")]
        public long? ProjectAnalyticAccountId { get; set; }

        [JsonProperty("analytic_tag_ids")]
        public long[]? AnalyticTagIds { get; set; }

        /// <summary>
        /// Id is a non-nullable long, so an instance that has not been read from the server or
        /// assigned holds 0.
        /// </summary>
        [JsonProperty("id")]
        public long Id { get; set; }

        /// <summary>
        /// The JSON key keeps its two leading underscores; the C# name drops them, and the
        /// attribute string is the one that binds the field.
        /// </summary>
        [JsonProperty("__last_update")]
        public DateTime? LastUpdate { get; set; }

        [JsonProperty("display_name")]
        public string? DisplayName { get; set; }

        /// <summary>
        /// CreateUid and WriteUid are single user ids, nullable like the other references.
        /// </summary>
        [JsonProperty("create_uid")]
        public long? CreateUid { get; set; }

        [JsonProperty("write_uid")]
        public long? WriteUid { get; set; }

        [JsonProperty("analytic_account_active")]
        public bool? AnalyticAccountActive { get; set; }

        [JsonProperty("allow_timesheets")]
        public bool? AllowTimesheets { get; set; }

        /// <summary>
        /// Remaining, effective and total hours, progress and overtime are each double? and are
        /// stored as received; this class derives none of them from the others.
        /// </summary>
        [JsonProperty("remaining_hours")]
        public double? RemainingHours { get; set; }

        [JsonProperty("effective_hours")]
        public double? EffectiveHours { get; set; }

        [JsonProperty("total_hours_spent")]
        public double? TotalHoursSpent { get; set; }

        [JsonProperty("progress")]
        public double? Progress { get; set; }

        [JsonProperty("overtime")]
        public double? Overtime { get; set; }

        [JsonProperty("subtask_effective_hours")]
        public double? SubtaskEffectiveHours { get; set; }

        /// <summary>
        /// TimesheetIds lists related records, while EncodeUomInDays is a flag stored beside it.
        /// </summary>
        [JsonProperty("timesheet_ids")]
        public long[]? TimesheetIds { get; set; }

        [JsonProperty("encode_uom_in_days")]
        public bool? EncodeUomInDays { get; set; }

        /// <summary>
        /// The planned begin and end dates are independent nullable values; nothing here checks
        /// that the end is not earlier than the begin.
        /// </summary>
        [JsonProperty("planned_date_begin")]
        public DateTime? PlannedDateBegin { get; set; }

        [JsonProperty("planned_date_end")]
        public DateTime? PlannedDateEnd { get; set; }

        [JsonProperty("partner_mobile")]
        public string? PartnerMobile { get; set; }

        [JsonProperty("partner_zip")]
        public string? PartnerZip { get; set; }

        [JsonProperty("partner_street")]
        public string? PartnerStreet { get; set; }

        [JsonProperty("project_color")]
        public int? ProjectColor { get; set; }

        [JsonProperty("display_warning_dependency_in_gantt")]
        public bool? DisplayWarningDependencyInGantt { get; set; }

        /// <summary>
        /// PlanningOverlap is an int? count.
        /// </summary>
        [JsonProperty("planning_overlap")]
        public int? PlanningOverlap { get; set; }

        [JsonProperty("user_names")]
        public string? UserNames { get; set; }

        [JsonProperty("allow_forecast")]
        public bool? AllowForecast { get; set; }

        /// <summary>
        /// ForecastHours is int?, unlike the double? hour fields above, so it holds whole numbers
        /// only.
        /// </summary>
        [JsonProperty("forecast_hours")]
        public int? ForecastHours { get; set; }

        [JsonProperty("leave_warning")]
        public string? LeaveWarning { get; set; }

        [JsonProperty("is_absent")]
        public bool? IsAbsent { get; set; }

        [JsonProperty("display_timesheet_timer")]
        public bool? DisplayTimesheetTimer { get; set; }

        [JsonProperty("display_timer_start_secondary")]
        public bool? DisplayTimerStartSecondary { get; set; }

        /// <summary>
        /// The fsm flags and the two condition counters are independent bool? and int? values with
        /// no relation kept between them in this class.
        /// </summary>
        [JsonProperty("is_fsm")]
        public bool? IsFsm { get; set; }

        [JsonProperty("fsm_done")]
        public bool? FsmDone { get; set; }

        [JsonProperty("display_enabled_conditions_count")]
        public int? DisplayEnabledConditionsCount { get; set; }

        [JsonProperty("display_satisfied_conditions_count")]
        public int? DisplaySatisfiedConditionsCount { get; set; }

        [JsonProperty("display_mark_as_done_primary")]
        public bool? DisplayMarkAsDonePrimary { get; set; }

        [JsonProperty("display_mark_as_done_secondary")]
        public bool? DisplayMarkAsDoneSecondary { get; set; }

        [JsonProperty("has_complete_partner_address")]
        public bool? HasCompletePartnerAddress { get; set; }

        /// <summary>
        /// HelpdeskTicketId, SaleOrderId, SaleLineId and ProjectSaleOrderId are single ids, each
        /// nullable on its own.
        /// </summary>
        [JsonProperty("helpdesk_ticket_id")]
        public long? HelpdeskTicketId { get; set; }

        [JsonProperty("sale_order_id")]
        public long? SaleOrderId { get; set; }

        [JsonProperty("sale_line_id")]
        public long? SaleLineId { get; set; }

        [JsonProperty("project_sale_order_id")]
        public long? ProjectSaleOrderId { get; set; }

        /// <summary>
        /// InvoiceCount is an int? count stored beside the TaskToInvoice flag; the class does not
        /// derive one from the other.
        /// </summary>
        [JsonProperty("invoice_count")]
        public int? InvoiceCount { get; set; }

        [JsonProperty("task_to_invoice")]
        public bool? TaskToInvoice { get; set; }

        [JsonProperty("so_analytic_account_id")]
        public long? SoAnalyticAccountId { get; set; }

        /// <summary>
        /// PricingType holds one member of its enum or null.
        /// </summary>
        [JsonProperty("pricing_type")]
        public PricingProjectTaskOdooEnum? PricingType { get; set; }

        [JsonProperty("is_project_map_empty")]
        public bool? IsProjectMapEmpty { get; set; }

        [JsonProperty("has_multi_sol")]
        public bool? HasMultiSol { get; set; }

        [JsonProperty("allow_billable")]
        public bool? AllowBillable { get; set; }

        /// <summary>
        /// TimesheetProductId is a single id; RemainingHoursSo is a double? hour amount with
        /// RemainingHoursAvailable as a separate flag.
        /// </summary>
        [JsonProperty("timesheet_product_id")]
        public long? TimesheetProductId { get; set; }

        [JsonProperty("remaining_hours_so")]
        public double? RemainingHoursSo { get; set; }

        [JsonProperty("remaining_hours_available")]
        public bool? RemainingHoursAvailable { get; set; }

        /// <summary>
        /// Field names starting with x_ are custom Odoo fields; XStudioProjectId is int?, unlike
        /// the long? id fields around it, so it holds values only up to int.MaxValue.
        /// </summary>
        [JsonProperty("x_studio_project_id")]
        public int? XStudioProjectId { get; set; }

        [JsonProperty("x_studio_main_related_product")]
        public long? XStudioMainRelatedProduct { get; set; }

        /// <summary>
        /// The two task type fields differ in their JSON key only by the _1 suffix and use two
        /// different enum types, so values from one cannot be assigned to the other.
        /// </summary>
        [JsonProperty("x_studio_task_type")]
        public DisciplineProjectTaskOdooEnum? XStudioTaskType { get; set; }

        [JsonProperty("x_studio_task_type_1")]
        public TaskTypeProjectTaskOdooEnum? XStudioTaskType1 { get; set; }

        /// <summary>
        /// The C# names of these two fields change only the letter case of their keys; the
        /// JsonProperty string, with its mixed case, is the field key and must stay as written.
        /// </summary>
        [JsonProperty("x_studio_field_yJqRK")]
        public long? XStudioFieldYjqrk { get; set; }

        [JsonProperty("x_studio_field_tLymC")]
        public long? XStudioFieldTlymc { get; set; }
    }
}
