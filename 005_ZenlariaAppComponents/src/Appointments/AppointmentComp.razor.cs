/*
 * Lets a user add or edit one customer appointment and, optionally, a recurring schedule for it,
 * then saves it through the appointment provider and closes through OnClose. OnInitializedAsync
 * copies any incoming CustomerAppointment into the working Appointment model, builds the localized
 * choice lists, loads the required-field rules and calls Show, which calls LoadData to fill the
 * subject, reference and user lists and unpack the stored schedule into page fields.
 * HandleValidSubmit does the reverse: it packs the page fields back into the Schedule object,
 * clears the fields of the patterns not chosen, and creates or updates the appointment. The
 * appointment time is kept twice: appointmentDate in the appointment's own time zone for the
 * picker, and Appointment.AppointmentDate in UTC for storage, kept in step by the two
 * SetAppointmentDate helpers.
 */
using System.Collections.ObjectModel;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Zenlaria.App.Components.Enumeration;
using Zenlaria.App.Components.Models;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Components.ResourceFiles;
using Zenlaria.App.Components.Services;
using Zenlaria.Lms.Api.Enumeration.RequiredFields;
using Zenlaria.Shared.Api.Models.Customer;
using Zenlaria.Shared.Api.Models.System;
using Zenlaria.Shared.Api.Models.User;
using EditModes = Zenlaria.App.Components.Customer.Appointment.CustApptComp.EditModes;

namespace Zenlaria.App.Components.Appointments;

public partial class AppointmentComp
{
    [Inject] private IUserProvider UserProvider { get; set; } = null!;
    [Inject] private IUserService UserService { get; set; } = null!;
    [Inject] private ISystemProvider SystemProvider { get; set; } = null!;
    [Inject] private IAppointmentProvider AppointmentProvider { get; set; } = null!;
    [Inject] private ICustomerService CustomerService { get; set; } = null!;
    [Inject] private ISystemRequiredFieldsService SystemRequiredFieldsService { get; set; } = null!;
    [Inject] private IWorkflowProvider WorkflowProvider { get; set; } = null!;
    [Inject] private Microsoft.Extensions.Localization.IStringLocalizer<Lang> Lang { get; set; } = null!;

    /// <summary>
    /// When set, this appointment is copied field by field into the working Appointment model, so
    /// edits on the page never touch this instance.
    /// </summary>
    [Parameter] public CustomerAppointment? CustomerAppointment { get; set; }
    [Parameter] public bool IsEditing { get; set; }
    [Parameter] public EventCallback OnClose { get; set; }
    [Parameter] public uint CustomerId { get; set; }
    [Parameter] public int ActiveTab { get; set; }
    [Parameter] public bool RequireCommitmentAmount { get; set; }
    /// <summary>
    /// Null and 0 both mean no workflow; any positive value makes Show link the appointment to that
    /// workflow and its loan.
    /// </summary>
    [Parameter] public uint? WorkflowId { get; set; } = 0;

    /// <summary>
    /// Working model bound to the form. It is replaced by whatever Create or Update returns, and by
    /// a fresh instance after a save.
    /// </summary>
    private Models.Appointment Appointment { get; set; } = new Models.Appointment();
    private EditContext EditContext { get; set; } = null!;
    private Validation.CustomerAppointmentValidator Validator { get; set; } = null!;
    /// <summary>
    /// Appointment time in the appointment's own time zone, as the picker shows it;
    /// Appointment.AppointmentDate holds the same moment in UTC.
    /// </summary>
    private DateTime? appointmentDate;
    /// <summary>
    /// Local time captured at the end of LoadData; DateTimeChanged compares new picks against it to
    /// detect a reschedule.
    /// </summary>
    private DateTime? OriginalDateTime { get; set; }
    private bool IsLoading { get; set; } = true;
    private bool ConfirmVisible { get; set; }
    private bool ValidSubmit { get; set; }
    private bool ShowDelete { get; set; }
    private List<TimePeriodRadioButtonModel> TimePeriodRadioButtonChoices { get; set; } = null!;
    private List<ScheduleRadioButtonModel> DailyScheduleRadioButtonChoices { get; set; } = null!;
    private List<ScheduleRadioButtonModel> MonthlyScheduleRadioButtonChoices { get; set; } = null!;
    private List<ScheduleRadioButtonModel> YearlyScheduleRadioButtonChoices { get; set; } = null!;
    private List<EndDateScheduleRadioButtonModel> EndDateScheduleRadioButtonChoices { get; set; } = null!;
    private DateTime ScheduleStartDate = new(1990, 1, 1, 8, 15, 0);
    private DateTime ScheduleEndDate = new(1990, 1, 1, 8, 15, 0);
    private string WeeklyEveryNumberOfWeeksOption { get; set; } = string.Empty;
    private string ScheduleComments { get; set; } = string.Empty;
    private List<WeeksPerMonth> WeeksInAMonth { get; set; } = null!;
    private List<DaysOfTheWeek> DaysInTheWeek { get; set; } = null!;
    private List<MonthOftheYear> MonthsInTheYear { get; set; } = null!;
    private List<WeekListText> WeekListText { get; set; } = null!;
    // The words a stored schedule names its week by (week value 1 to 5), which the reload reads back.
    private static readonly string[] ScheduleWeekWords = { "First", "Second", "Third", "Fourth", "Last" };
    /// <summary>
    /// Subject option ids paired with display text in the current culture; filled once by LoadData
    /// and matched by CheckReferenceDropdownOptions.
    /// </summary>
    private ObservableCollection<KeyValuePair<uint, string>> Subjects { get; set; } = new();
    private ObservableCollection<KeyValuePair<uint, string>> AssignableUsers { get; set; } = new();
    /// <summary>
    /// Labels of the customer's loans, keyed by label with the loan header id as value; filled only
    /// when the appointment has no workflow.
    /// </summary>
    private ObservableCollection<KeyValuePair<string, uint>> References { get; set; } = new();
    /// <summary>
    /// Local copy of the ActiveTab parameter, so TabChangedHandler can move between tabs without
    /// writing to the parameter.
    /// </summary>
    private int activeTab;
    private Zenlaria.Shared.Api.Models.System.RequiredFields.AppointmentsRequiredFields RequiredFields { get; set; } = new();
    /// <summary>
    /// Up to five references the list sizes to its content; from six on it is held at a fixed
    /// height.
    /// </summary>
    private string referencesHeight
    {
        get
        {
            return References.Count <= 5 ? "auto" : "11rem"; ;
        }
    }

    /// <summary>
    /// Order matters here: the incoming appointment must be copied before Show so LoadData sees its
    /// schedule, and the required fields must be loaded before Show because Show may switch the
    /// reference requirement off.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        Zenlaria.Shared.Api.Models.User.User user = await UserService.GetUser();
        activeTab = ActiveTab;

        // Copies the stored appointment and converts its UTC time into the local picker value.
        if (CustomerAppointment is not null)
        {
            Appointment.Id = CustomerAppointment.Id;
            Appointment.SubjectId = CustomerAppointment.SubjectId;
            Appointment.WorkflowId = CustomerAppointment.WorkflowId;
            Appointment.AppointmentDate = CustomerAppointment.ApptDate;
            Appointment.CommitmentAmount = CustomerAppointment.CommitmentAmount;
            Appointment.HeaderId = CustomerAppointment.HdrId;
            Appointment.Kept = CustomerAppointment.ApptKept ?? false;
            Appointment.NotKept = CustomerAppointment.NotKept;
            Appointment.Notes = CustomerAppointment.Notes;
            Appointment.ScheduleId = CustomerAppointment.ScheduleId;
            Appointment.AppointmentSchedule = CustomerAppointment.AppointmentSchedule;
            SetAppointmentDateFromUtc(Appointment.AppointmentDate);
        }

        // A user with store id 0 takes the store of the customer loaded in CustomerService
        // instead.
        uint storeId = user.StoreId == 0 ? (await CustomerService.GetCustomer()).StoreId : user.StoreId;

        Appointment.CustomerId = CustomerId;
        Appointment.StoreId = storeId;

        // A stored schedule with a positive id turns the schedule section on; LoadData makes the
        // final choice from the schedule's start date.
        if (Appointment.AppointmentSchedule is not null &&
            Appointment.AppointmentSchedule.Id > 0)
        {
            Appointment.EnableSchedule = true;
        }

        //Lists of choices to choose for Daily/Weekly/Monthly/Yearly recurrence options
        DaysInTheWeek = new List<DaysOfTheWeek>
        {
            new() { DayValueField = 1, DayTextField = Lang["customer_appointment_dow_sunday"] },
            new() { DayValueField = 2, DayTextField = Lang["customer_appointment_dow_monday"] },
            new() { DayValueField = 3, DayTextField = Lang["customer_appointment_dow_tuesday"] },
            new() { DayValueField = 4, DayTextField = Lang["customer_appointment_dow_wednesday"] },
            new() { DayValueField = 5, DayTextField = Lang["customer_appointment_dow_thursday"] },
            new() { DayValueField = 6, DayTextField = Lang["customer_appointment_dow_friday"] },
            new() { DayValueField = 7, DayTextField = Lang["customer_appointment_dow_saturday"] }
        };

        MonthsInTheYear = new List<MonthOftheYear>
        {
            new() { MonthValueField = 1, MonthTextField = Lang["customer_appointment_schedule_months_janurary_option"] },
            new() { MonthValueField = 2, MonthTextField = Lang["customer_appointment_schedule_months_february_option"] },
            new() { MonthValueField = 3, MonthTextField = Lang["customer_appointment_schedule_months_march_option"] },
            new() { MonthValueField = 4, MonthTextField = Lang["customer_appointment_schedule_months_april_option"] },
            new() { MonthValueField = 5, MonthTextField = Lang["customer_appointment_schedule_months_may_option"] },
            new() { MonthValueField = 6, MonthTextField = Lang["customer_appointment_schedule_months_june_option"] },
            new() { MonthValueField = 7, MonthTextField = Lang["customer_appointment_schedule_months_july_option"] },
            new() { MonthValueField = 8, MonthTextField = Lang["customer_appointment_schedule_months_august_option"] },
            new() { MonthValueField = 9, MonthTextField = Lang["customer_appointment_schedule_months_september_option"] },
            new() { MonthValueField = 10, MonthTextField = Lang["customer_appointment_schedule_months_october_option"] },
            new() { MonthValueField = 11, MonthTextField = Lang["customer_appointment_schedule_months_november_option"] },
            new() { MonthValueField = 12, MonthTextField = Lang["customer_appointment_schedule_months_december_option"] }
        };

        // Only four week choices here, while WeekListText below offers five including the last
        // week.
        WeeksInAMonth = new List<WeeksPerMonth>
        {
            new() { WeekValueField = 1, WeekTextField = Lang["customer_appointment_schedule_day_first_option"] },
            new() { WeekValueField = 2, WeekTextField = Lang["customer_appointment_schedule_day_second_option"] },
            new() { WeekValueField = 3, WeekTextField = Lang["customer_appointment_schedule_day_third_option"] },
            new() { WeekValueField = 4, WeekTextField = Lang["customer_appointment_schedule_day_fourth_option"] }
        };

        TimePeriodRadioButtonChoices = new List<TimePeriodRadioButtonModel>
        {
            new () { Period = SchedulePeriod.Daily, PeriodText = Lang["customer_appointment_schedule_daily_option"] },
            new () { Period = SchedulePeriod.Weekly, PeriodText = Lang["customer_appointment_schedule_weekly_option"] },
            new () { Period = SchedulePeriod.Monthly, PeriodText = Lang["customer_appointment_schedule_monthly_option"] },
            new () { Period = SchedulePeriod.Yearly, PeriodText = Lang["customer_appointment_schedule_yearly_option"] }
        };

        // Values 1 to 5 line up with ScheduleWeekWords, which HandleValidSubmit indexes with value
        // minus one.
        WeekListText = new List<WeekListText>
        {
            new() { WeekValueField = 1, WeekTextField = Lang["customer_appointment_schedule_week_list_first"] },
            new() { WeekValueField = 2, WeekTextField = Lang["customer_appointment_schedule_week_list_second"] },
            new() { WeekValueField = 3, WeekTextField = Lang["customer_appointment_schedule_week_list_third"] },
            new() { WeekValueField = 4, WeekTextField = Lang["customer_appointment_schedule_week_list_fourth"] },
            new() { WeekValueField = 5, WeekTextField = Lang["customer_appointment_schedule_week_list_last"] }
        };

        // End-of-schedule choices: 1 stores no end, 2 ends after a number of occurrences, 3 ends
        // on a chosen date, as HandleValidSubmit writes them.
        EndDateScheduleRadioButtonChoices = new List<EndDateScheduleRadioButtonModel>
        {
            new () { PeriodId = 1, PeriodText = Lang["customer_appointment_schedue_enddate_radio_button_1"] },
            new () { PeriodId = 2, PeriodText = Lang["customer_appointment_schedue_enddate_radio_button_2"] },
            new () { PeriodId = 3, PeriodText = Lang["customer_appointment_schedue_enddate_radio_button_3"] },
        };

        YearlyScheduleRadioButtonChoices = new List<ScheduleRadioButtonModel>
        {
            new () { PeriodId = 1, PeriodText = Lang["customer_appointment_schedule_yearly_radio_button_1"] },
            new () { PeriodId = 2, PeriodText = Lang["customer_appointment_schedule_yearly_radio_button_2"] },
        };

        MonthlyScheduleRadioButtonChoices = new List<ScheduleRadioButtonModel>
        {
            new () { PeriodId = 1, PeriodText = Lang["customer_appointment_schedule_monthly_radio_button_1"] },
            new () { PeriodId = 2, PeriodText = Lang["customer_appointment_schedule_monthly_radio_button_2"] },
        };

        DailyScheduleRadioButtonChoices = new List<ScheduleRadioButtonModel>
        {
            new () { PeriodId = 1, PeriodText = Lang["customer_appointment_schedule_daily_radio_button_1"] },
            new () { PeriodId = 2, PeriodText = Lang["customer_appointment_schedule_daily_radio_button_2"] },
        };

        // A null company id is passed as 0. The service keeps the result itself, which is why it
        // is read back on the next line.
        await SystemRequiredFieldsService.SetRequiredFields(user.CompanyId ?? 0, RequiredFieldsForm.AppointmentsRequiredFields, RequiredFieldsGroup.All);
        RequiredFields = SystemRequiredFieldsService.AppointmentsRequiredFields;
        // Show fills Subjects, so the PTP check must run after it; the check inside Show runs
        // before subjects are loaded on first entry.
        await Show();
        CheckReferenceDropdownOptions();
        IsLoading = false;
        await base.OnInitializedAsync();
    }

    /// <summary>
    /// Tracks the tab the user picked, in the local copy only.
    /// </summary>
    protected void TabChangedHandler(int newIndex)
    {
        activeTab = newIndex;
    }

    /// <summary>
    /// Prepares the model for the form and loads the lists. A positive WorkflowId links the
    /// appointment to that workflow, waives the reference requirement and takes the header id from
    /// the workflow's loan, 0 if none is returned.
    /// </summary>
    private async Task Show()
    {
        if (CustomerId > 0)
        {
            Appointment.CustomerId = CustomerId;
        }

        if (WorkflowId != null && WorkflowId > 0)
        {
            Appointment.WorkflowId = (uint)WorkflowId;
            RequiredFields.IsReferenceRequired = false;
            Appointment.HeaderId = (await WorkflowProvider.GetLoanId((uint)WorkflowId, CancellationToken.None)) ?? 0;
        }

        // Each opening starts with no reschedule; LoadData records the new original time at its
        // end.
        OriginalDateTime = null;
        Appointment.IsRescheduling = false;

        if (IsEditing)
        {
            CheckReferenceDropdownOptions();
        }

        // Add mode resets the whole schedule before loading; Edit mode keeps the copied schedule
        // so it can be shown.
        await LoadData(IsEditing ? EditModes.Edit : EditModes.Add);
    }

    /// <summary>
    /// The delete option is shown only while editing, and is recomputed every time the parent
    /// passes parameters.
    /// </summary>
    protected override void OnParametersSet()
    {
        if (IsEditing)
        {
            ShowDelete = true;
        }
        else
        {
            ShowDelete = false;
        }
    }

    /// <summary>
    /// Method that check if we need to update validation because of loan PTP value
    /// </summary>
    private void CheckReferenceDropdownOptions()
    {
        // FirstOrDefault on key/value pairs returns a pair with a null value when no subject
        // matches, so a missing subject counts as empty text. The amount is required only for the
        // subject text PTP and only when the parent asks for it.
        if ((Subjects.Where(subject => subject.Key == Appointment.SubjectId).FirstOrDefault().Value ?? string.Empty) == "PTP" && RequireCommitmentAmount)
        {
            RequiredFields.IsCommitmentAmountRequired = true;
        }
        else
        {
            RequiredFields.IsCommitmentAmountRequired = false;
        }
    }

    /// <summary>
    /// Notifies the parent first, then hides the delete confirmation.
    /// </summary>
    private async Task HandleClose(MouseEventArgs args)
    {
        await OnClose.InvokeAsync();
        ConfirmVisible = false;
    }

    /// <summary>
    /// Fills lookup lists once each (a non-empty list is not reloaded) and maps the stored Schedule
    /// fields onto the page's radio buttons, toggles and number fields.
    /// </summary>
    private async Task LoadData(EditModes EditMode)
    {
        if (EditMode == EditModes.Add)
        {
            ResetScheduleObject();
            ResetSchedulePageElements();
        }

        // If the lookup throws, the exception is swallowed and any subjects added so far stay; an
        // empty list makes the next call try again.
        if (Subjects.Count == 0)
        {
            try
            {
                IEnumerable<OptionItem> options = await SystemProvider.GetOptionItems(OptionClass.AppointmentSubjects);

                foreach (OptionItem d in options)
                {
                    // Uses the text for the current culture's name and falls back to the option's
                    // default text when none matches or it is empty.
                    string text = d.Languages.Where(x => x.CultureName == System.Globalization.CultureInfo.CurrentCulture.Name).Select(x => x.Item).FirstOrDefault() ?? string.Empty;
                    text = string.IsNullOrEmpty(text) ? d.Item : text;

                    Subjects.Add(new KeyValuePair<uint, string>(d.OptionItemId, text));
                }
            }
            catch (Exception) { ; } // ignore this
        }

        // Without a workflow the user picks a loan reference from the customer's history; with one
        // the loan comes from the workflow and assignable users are loaded instead.
        if (Appointment.WorkflowId == 0)
        {
            if (References.Count == 0)
            {
                // Loads the customer into CustomerService before the history call, which reads
                // from that state.
                await CustomerService.SetCustomerData(Appointment.CustomerId);

                IEnumerable<FullLoanHistory> fullLoanHistories = await CustomerService.GetFullLoanHistory();
                foreach (FullLoanHistory fullLoanHistory in fullLoanHistories)
                {
                    // Only system types 1, 2 and 3 produce a reference; any other loan type is
                    // left out of the list.
                    switch (fullLoanHistory.SysTypeId)
                    {
                        case 1:
                            References.Add(new KeyValuePair<string, uint>($"ADV #{fullLoanHistory.PublicLoanId}: {fullLoanHistory.AdvanceCheckNumber} / {fullLoanHistory.Status} ({fullLoanHistory.Balance:c})", fullLoanHistory.HdrId));
                            break;
                        case 2:
                            References.Add(new KeyValuePair<string, uint>($"CHK #{fullLoanHistory.PublicLoanId}: {fullLoanHistory.TransCheckNumber} / {fullLoanHistory.Status} ({fullLoanHistory.Balance:c})", fullLoanHistory.HdrId));
                            break;
                        case 3:
                            // An empty title number shows as PP; the balance is formatted as
                            // currency in the current culture.
                            References.Add(new KeyValuePair<string, uint>($"TTL #{fullLoanHistory.PublicLoanId}: {(string.IsNullOrEmpty(fullLoanHistory.VehicleTitleNumber) ? "PP" : fullLoanHistory.VehicleTitleNumber)} / {fullLoanHistory.Status} ({fullLoanHistory.Balance:c})", fullLoanHistory.HdrId));
                            break;
                    }
                }
            }
        }
        else
        {
            if (WorkflowId != null && WorkflowId > 0)
            {
                Appointment.HeaderId = (await WorkflowProvider.GetLoanId((uint)WorkflowId, CancellationToken.None)) ?? 0;
            }

            // Loaded once; later calls reuse the list.
            if (AssignableUsers.Count == 0)
            {
                // fetch any assignable users (can assign appointment to other users)
                ApiUser[] apiUsers = await UserProvider.GetAssignableUsers();
                // Sorts by display name with a missing name treated as empty text, so nameless
                // users come first.
                Array.Sort(apiUsers, (ApiUser x, ApiUser y) => { return (x.DisplayName ?? string.Empty).CompareTo(y.DisplayName ?? string.Empty); });
                foreach (ApiUser user in apiUsers)
                {
                    // A user id already in the list is skipped, so each user appears once.
                    if (AssignableUsers.Where(assignableUser => assignableUser.Key == user.UserId).Count() > 0) continue;
                    AssignableUsers.Add(new KeyValuePair<uint, string>(user.UserId, user.DisplayName ?? string.Empty));
                }
            }
        }

        // No schedule, or one without a start date, means no recurrence: the section is switched
        // off and all schedule fields reset.
        if (Appointment.AppointmentSchedule is not { } || Appointment.AppointmentSchedule?.StartDate is null)
        {
            Appointment.EnableSchedule = false;

            ResetScheduleObject();
            ResetSchedulePageElements();
        }
        else
        {
            Appointment.EnableSchedule = true;
            SetAppointmentDateFromUtc(Appointment.AppointmentDate);
            ScheduleComments = Appointment.AppointmentSchedule!.Comments;

            // Maps the stored end onto the three end choices: a real end date gives 3, a positive
            // occurrence count gives 2, anything else gives 1. The picker defaults to today when
            // no date is stored.
            if (Appointment.AppointmentSchedule.EndDate > DateOnly.MinValue)
            {
                Appointment.EndDateSchedulePeriod = 3;
                Appointment.ScheduledEndDatePickerValue = (DateOnly)Appointment.AppointmentSchedule.EndDate!;
            }
            else
            {
                var endAfter = Appointment.AppointmentSchedule.EndAfterNum;

                if (endAfter > 0 &&
                    endAfter != -1)
                {
                    Appointment.EndDateSchedulePeriod = 2;
                    Appointment.EndAfterNumberOfOccurences = Appointment.AppointmentSchedule.EndAfterNum;
                    Appointment.ScheduledEndDatePickerValue = DateOnly.FromDateTime(DateTime.Now);
                }
                else
                {
                    Appointment.EndDateSchedulePeriod = 1;
                    Appointment.ScheduledEndDatePickerValue = DateOnly.FromDateTime(DateTime.Now);
                }
            }

            // RecurPattern holds the text written by HandleValidSubmit; any other text leaves the
            // pattern fields as reset.
            switch (Appointment.AppointmentSchedule!.RecurPattern)
            {
                case "Daily":
                    Appointment.ChosenAppointmentSchedulePeriod = SchedulePeriod.Daily;
                    // A positive increment means every N days; -1, the reset value, also picks
                    // option 1 but with 0 days; 0 or another negative value picks option 2, which
                    // is saved with increment 0.
                    if (Appointment.AppointmentSchedule.DailyIncrement > 0 &&
                        Appointment.AppointmentSchedule.DailyIncrement != -1)
                    {
                        Appointment.DailyAppointmentSchedulePeriod = 1;
                        Appointment.DailyEveryNumberOfDaysOption = Appointment.AppointmentSchedule.DailyIncrement;
                    }
                    else if (Appointment.AppointmentSchedule.DailyIncrement == -1)
                    {
                        Appointment.DailyAppointmentSchedulePeriod = 1;
                        Appointment.DailyEveryNumberOfDaysOption = 0;
                    }
                    else
                    {
                        Appointment.DailyAppointmentSchedulePeriod = 2;
                    }
                    break;

                case "Weekly":
                    Appointment.ChosenAppointmentSchedulePeriod = SchedulePeriod.Weekly;

                    // WeeklyDays is a comma list of day numbers, Sunday 1 to Saturday 7; for
                    // example "1,4,6" turns on Sunday, Wednesday and Friday. A digit test is
                    // enough because each day is one digit.
                    if (Appointment.AppointmentSchedule.WeeklyDays!.Contains("1"))
                    {
                        Appointment.SundayToggle = true;
                    };

                    if (Appointment.AppointmentSchedule.WeeklyDays.Contains("2"))
                    {
                        Appointment.MondayToggle = true;
                    }

                    if (Appointment.AppointmentSchedule.WeeklyDays.Contains("3"))
                    {
                        Appointment.TuesdayToggle = true;
                    };

                    if (Appointment.AppointmentSchedule.WeeklyDays.Contains("4"))
                    {
                        Appointment.WednesdayToggle = true;
                    };

                    if (Appointment.AppointmentSchedule.WeeklyDays.Contains("5"))
                    {
                        Appointment.ThursdayToggle = true;
                    };

                    if (Appointment.AppointmentSchedule.WeeklyDays.Contains("6"))
                    {
                        Appointment.FridayToggle = true;
                    };

                    if (Appointment.AppointmentSchedule.WeeklyDays.Contains("7"))
                    {
                        Appointment.SaturdayToggle = true;
                    };

                    break;

                case "Monthly":
                    Appointment.ChosenAppointmentSchedulePeriod = SchedulePeriod.Monthly;


                    // The month increment is copied whichever of the two monthly options is
                    // stored.
                    Appointment.MonthlyEveryNumberOfMonthsOption = Appointment.AppointmentSchedule.MonthlyIncrement;

                    //day*** of ***(ie: first of every month, second of every month, third of every month) - option 1

                    if (Appointment.AppointmentSchedule.MonthlyDaynum > 0)
                    {
                        Appointment.MonthlyAppointmentSchedulePeriod = 1;
                        Appointment.MonthlyFirstOfEveryMonthOption = Appointment.AppointmentSchedule.MonthlyDaynum;
                    }

                    //***day of every month(ie: second wednesday of every month, third wednesday of every month, fourth wednesday of every month) - option 2
                    else if (Appointment.AppointmentSchedule.MonthlyDayof != "" &&
                             Appointment.AppointmentSchedule.MonthlyDayof is not null)
                    {
                        Appointment.MonthlyAppointmentSchedulePeriod = 2;

                        // Turns the stored week word back into its choice number, First 1 to
                        // Fourth 4.
                        switch (Appointment.AppointmentSchedule.MonthlyDayof)
                        {
                            case "First":
                                Appointment.WeekOfTheMonth = 1;
                                break;

                            case "Second":
                                Appointment.WeekOfTheMonth = 2;
                                break;

                            case "Third":
                                Appointment.WeekOfTheMonth = 3;
                                break;

                            case "Fourth":
                                Appointment.WeekOfTheMonth = 4;
                                break;

                        }

                        // Day of week from the stored number, Sunday 1 to Saturday 7 as in
                        // DaysInTheWeek.
                        Appointment.DayOfTheWeek = Appointment.AppointmentSchedule.MonthlyDayofNum;
                    }

                    break;

                case "Yearly":
                    Appointment.ChosenAppointmentSchedulePeriod = SchedulePeriod.Yearly;

                    //year option 1(ie: every month and the day, every month and the second day)
                    if (Appointment.AppointmentSchedule.YearlyMonth > 0)
                    {
                        // A positive month means option 1, a fixed day of a given month.
                        Appointment.YearlyAppointmentSchedulePeriod = 1;
                        Appointment.MonthOfTheYear = Appointment.AppointmentSchedule.YearlyMonth;
                        Appointment.YearlyDayOfTheMonthOption = Appointment.AppointmentSchedule.YearlyMonthDaynum;
                    }
                    //year option 2(ie: every first day of every december month)
                    else
                    {
                        // Any other month value means option 2, for example the second Monday of
                        // March; the week word maps to 1 to 5 with Last as 5.
                        Appointment.YearlyAppointmentSchedulePeriod = 2;

                        switch (Appointment.AppointmentSchedule.YearlyMdayof)
                        {
                            case "First":
                                Appointment.DayOfTheWeekTextFlag = 1;
                                break;

                            case "Second":
                                Appointment.DayOfTheWeekTextFlag = 2;
                                break;

                            case "Third":
                                Appointment.DayOfTheWeekTextFlag = 3;
                                break;

                            case "Fourth":
                                Appointment.DayOfTheWeekTextFlag = 4;
                                break;

                            case "Last":
                                Appointment.DayOfTheWeekTextFlag = 5;
                                break;
                        }

                        Appointment.YearlyDayOfTheWeek = Appointment.AppointmentSchedule.YearlyMonthOfWDN;
                        Appointment.YearlyMonthOfTheYear = Appointment.AppointmentSchedule.YearlyMonthof;
                    }
                    break;
            }

            // After the pattern switch, the daily days field always takes the stored daily
            // increment, whatever the pattern.
            Appointment.DailyEveryNumberOfDaysOption = Appointment.AppointmentSchedule.DailyIncrement;
        }

        // Snapshot of the loaded time; a later pick that differs from it marks the edit as a
        // reschedule.
        OriginalDateTime = appointmentDate;

        StateHasChanged();
    }

    /// <summary>
    /// Writes the page's schedule choices into the Schedule object, then creates or updates the
    /// appointment, defaulting the assignee to the current user when none is set. After saving, the
    /// model and references are cleared and the parent is told to close.
    /// </summary>
    private async Task HandleValidSubmit(EditContext editContext)
    {
        IsLoading = true;

        Zenlaria.Shared.Api.Models.User.User user = await UserService.GetUser();

        if (Appointment.EnableSchedule)
        {
            // A schedule with id 0 is new, so it gets the store, company and creation date, and
            // ShouldCreateSchedule tells the provider to create it; a positive id keeps the stored
            // one.
            if (Appointment.AppointmentSchedule!.Id == 0)
            {
                uint storeId = user.StoreId == 0 ? (await CustomerService.GetCustomer()).StoreId : user.StoreId;

                Appointment.AppointmentSchedule.StoreId = storeId;
                Appointment.AppointmentSchedule.CompanyId = user.CompanyId!.GetValueOrDefault();
                Appointment.AppointmentSchedule.CreatedDate = DateOnly.FromDateTime(DateTime.Now);

                Appointment.ShouldCreateSchedule = true;
            }
            else if (Appointment.AppointmentSchedule!.Id > 0)
            {
                Appointment.ShouldCreateSchedule = false;
            }

            // The schedule starts on the calendar date of the local appointment time; the cast
            // requires a chosen appointment time.
            Appointment.AppointmentSchedule!.StartDate = DateOnly.FromDateTime((DateTime)appointmentDate!);
            Appointment.AppointmentSchedule.Comments = ScheduleComments;

            // End choice 0, set by the reset, matches no case and leaves the schedule's end fields
            // as they are.
            switch (Appointment.EndDateSchedulePeriod)
            {
                case 1:
                    Appointment.AppointmentSchedule.EndDate = default(DateOnly);
                    Appointment.AppointmentSchedule.EndAfterNum = 0;
                    break;
                case 2:
                    Appointment.AppointmentSchedule.EndDate = default(DateOnly);
                    // Convert.ToByte throws OverflowException for a count below 0 or above 255.
                    Appointment.AppointmentSchedule.EndAfterNum = Convert.ToByte(Appointment.EndAfterNumberOfOccurences);
                    break;
                case 3:
                    Appointment.AppointmentSchedule.EndDate = Appointment.ScheduledEndDatePickerValue;
                    break;
            }

            // Each case writes only its own pattern's fields and clears the page fields of the
            // other patterns, so one saved schedule carries one pattern; None is written when no
            // pattern was picked.
            switch (Appointment.ChosenAppointmentSchedulePeriod)
            {
                case SchedulePeriod.Daily:
                    Appointment.AppointmentSchedule.RecurPattern = "Daily";

                    // Option 1 stores every N days; Convert.ToInt16 throws for values outside the
                    // short range.
                    if (Appointment.DailyAppointmentSchedulePeriod == 1)
                    {
                        Appointment.AppointmentSchedule.DailyIncrement = Convert.ToInt16(Appointment.DailyEveryNumberOfDaysOption);
                    }
                    else
                    {
                        // Option 2 stores DailyWeekday 1 and increment 0, which LoadData reads
                        // back as option 2.
                        Appointment.AppointmentSchedule.DailyWeekday = 1;
                        Appointment.AppointmentSchedule.DailyIncrement = 0;
                        CleanDailyOption1();
                    }
                    CleanEntireWeek();
                    CleanEntireMonth();
                    CleanEntireYear();
                    break;

                case SchedulePeriod.Weekly:
                    Appointment.AppointmentSchedule.RecurPattern = "Weekly";
                    // Builds the comma list from the toggles in day order, adding a comma only
                    // when a later day is also on; for example Monday and Friday give "2,6", and
                    // no toggles give an empty string.
                    string daysOfTheWeek = string.Empty;

                    if (Appointment.SundayToggle)
                    {
                        daysOfTheWeek = "1";

                        if (Appointment.MondayToggle ||
                            Appointment.TuesdayToggle ||
                            Appointment.WednesdayToggle ||
                            Appointment.ThursdayToggle ||
                            Appointment.FridayToggle ||
                            Appointment.SaturdayToggle)
                        {
                            daysOfTheWeek += ",";
                        }
                    }

                    if (Appointment.MondayToggle)
                    {
                        daysOfTheWeek += "2";

                        if (Appointment.TuesdayToggle ||
                            Appointment.WednesdayToggle ||
                            Appointment.ThursdayToggle ||
                            Appointment.FridayToggle ||
                            Appointment.SaturdayToggle)
                        {
                            daysOfTheWeek += ",";
                        }
                    }

                    if (Appointment.TuesdayToggle)
                    {
                        daysOfTheWeek += "3";

                        if (Appointment.WednesdayToggle ||
                            Appointment.ThursdayToggle ||
                            Appointment.FridayToggle ||
                            Appointment.SaturdayToggle)
                        {
                            daysOfTheWeek += ",";
                        }
                    }

                    if (Appointment.WednesdayToggle)
                    {
                        daysOfTheWeek += "4";

                        if (Appointment.ThursdayToggle ||
                            Appointment.FridayToggle ||
                            Appointment.SaturdayToggle)
                        {
                            daysOfTheWeek += ",";
                        }
                    }

                    if (Appointment.ThursdayToggle)
                    {
                        daysOfTheWeek += "5";

                        if (Appointment.FridayToggle ||
                            Appointment.SaturdayToggle)
                        {
                            daysOfTheWeek += ",";
                        }
                    }
                    if (Appointment.FridayToggle)
                    {
                        daysOfTheWeek += "6";

                        if (Appointment.SaturdayToggle)
                        {
                            daysOfTheWeek += ",";
                        }
                    }

                    if (Appointment.SaturdayToggle)
                    {
                        daysOfTheWeek += "7";
                    }

                    Appointment.AppointmentSchedule.WeeklyDays = daysOfTheWeek;
                    CleanEntireDay();
                    CleanEntireMonth();
                    CleanEntireYear();
                    break;

                case SchedulePeriod.Monthly:

                    Appointment.AppointmentSchedule.RecurPattern = "Monthly";
                    // The month increment is saved for both monthly options.
                    Appointment.AppointmentSchedule.MonthlyIncrement = Convert.ToInt16(Appointment.MonthlyEveryNumberOfMonthsOption);

                    if (Appointment.MonthlyAppointmentSchedulePeriod == 1)
                    {
                        Appointment.AppointmentSchedule.MonthlyDaynum = Convert.ToInt16(Appointment.MonthlyFirstOfEveryMonthOption);
                        CleanMonthOption2();
                    }
                    else if (Appointment.MonthlyAppointmentSchedulePeriod == 2)
                    {
                        // WeekOfTheMonth must be 1 to 5; for example 2 stores "Second", which
                        // LoadData maps back to 2.
                        Appointment.AppointmentSchedule.MonthlyDayof = ScheduleWeekWords[Appointment.WeekOfTheMonth - 1];
                        Appointment.AppointmentSchedule.MonthlyDayofNum = Convert.ToInt16(Appointment.DayOfTheWeek);
                        CleanMonthOption1();
                    }
                    CleanEntireDay();
                    CleanEntireWeek();
                    CleanEntireYear();
                    break;

                case SchedulePeriod.Yearly:
                    Appointment.AppointmentSchedule.RecurPattern = "Yearly";

                    if (Appointment.YearlyAppointmentSchedulePeriod == 1)
                    {
                        Appointment.AppointmentSchedule.YearlyMonth = Convert.ToInt16(Appointment.MonthOfTheYear);
                        Appointment.AppointmentSchedule.YearlyMonthDaynum = Convert.ToInt16(Appointment.YearlyDayOfTheMonthOption);
                        CleanYearOption2();
                    }
                    else
                    {
                        // DayOfTheWeekTextFlag must be 1 to 5 to index the week words; 5 stores
                        // "Last".
                        Appointment.AppointmentSchedule.YearlyMdayof = ScheduleWeekWords[Appointment.DayOfTheWeekTextFlag - 1];
                        Appointment.AppointmentSchedule.YearlyMonthOfWDN = Convert.ToInt16(Appointment.YearlyDayOfTheWeek);
                        Appointment.AppointmentSchedule.YearlyMonthof = Convert.ToInt16(Appointment.YearlyMonthOfTheYear);
                        CleanYearOption1();
                    }

                    CleanEntireDay();
                    CleanEntireWeek();
                    CleanEntireMonth();

                    break;
                default:
                    Appointment.AppointmentSchedule.RecurPattern = "None";
                    break;
            }

            // Both branches default the assignee the same way; only the provider call differs, and
            // its result replaces the working model.
            if (IsEditing)
            {
                Appointment.AssignedUserId = Appointment.AssignedUserId > 0 ? Appointment.AssignedUserId : user.UserId!.GetValueOrDefault();
                Appointment = await AppointmentProvider.Update(Appointment);
            }
            else
            {
                Appointment.AssignedUserId = Appointment.AssignedUserId > 0 ? Appointment.AssignedUserId : user.UserId!.GetValueOrDefault();
                Appointment = await AppointmentProvider.Create(Appointment);
            }
        }
        else
        {
            if (IsEditing)
            {
                Appointment.AssignedUserId = Appointment.AssignedUserId > 0 ? Appointment.AssignedUserId : user.UserId!.GetValueOrDefault();
                Appointment = await AppointmentProvider.Update(Appointment);
            }
            else
            {
                Appointment.AssignedUserId = Appointment.AssignedUserId > 0 ? Appointment.AssignedUserId : user.UserId!.GetValueOrDefault();
                Appointment = await AppointmentProvider.Create(Appointment);
            }
        }

        // Cleared so a later LoadData on this component rebuilds the reference list from fresh
        // customer data.
        References = new ObservableCollection<KeyValuePair<string, uint>>();
        Appointment = new Models.Appointment();
        ValidSubmit = Appointment.Id != 0;
        IsEditing = false;
        IsLoading = false;

        StateHasChanged();

        // The parent is notified only after the model is reset and a render has been requested.
        await OnClose.InvokeAsync();
    }

    /// <summary>
    /// Starts a blank schedule in which -1 marks a value as unset for the day, week, month and year
    /// fields, and null marks unset text fields.
    /// </summary>
    private void ResetScheduleObject()
    {
        Appointment.AppointmentSchedule = new Schedule();
        Appointment.AppointmentSchedule.UserId = Appointment.CustomerId; // yes CustomerId and UserID are the same integers
        Appointment.AppointmentSchedule.ItemFlag = 4; //flag for Appointment Schedule
        // LoadData reads a daily increment of -1 as option 1 with no day count.
        Appointment.AppointmentSchedule.DailyIncrement = -1;
        Appointment.AppointmentSchedule.DailyWeekday = -1;
        Appointment.AppointmentSchedule.WeeklyIncrement = -1;
        Appointment.AppointmentSchedule.WeeklyDays = null;
        Appointment.AppointmentSchedule.MonthlyDaynum = -1;
        Appointment.AppointmentSchedule.MonthlyIncrement = -1;
        Appointment.AppointmentSchedule.MonthlyDayof = null;
        Appointment.AppointmentSchedule.MonthlyDayofNum = -1;
        Appointment.AppointmentSchedule.YearlyMonth = -1;
        Appointment.AppointmentSchedule.YearlyMonthDaynum = -1;
        Appointment.AppointmentSchedule.YearlyMdayof = null;
        Appointment.AppointmentSchedule.YearlyMonthof = -1;
        Appointment.AppointmentSchedule.YearlyMonthOfWDN = -1;
    }

    /// <summary>
    /// Turns scheduling off and clears every schedule field on the page, including the shared end
    /// and comment fields.
    /// </summary>
    private void ResetSchedulePageElements()
    {
        Appointment.EnableSchedule = false;
        CleanUniversalScheduleOptions();
        CleanEntireDay();
        CleanEntireWeek();
        CleanEntireMonth();
        CleanEntireYear();
    }

    /// <summary>
    /// End choice 0 matches none of the three end options, so no end radio button is selected.
    /// </summary>
    private void CleanUniversalScheduleOptions()
    {
        ScheduleComments = string.Empty;
        Appointment.EndDateSchedulePeriod = 0;
        Appointment.ScheduledEndDatePickerValue = DateOnly.FromDateTime(DateTime.Now);
        Appointment.EndAfterNumberOfOccurences = 0;
        Appointment.ChosenAppointmentSchedulePeriod = SchedulePeriod.None;
    }

    private void CleanEntireDay()
    {
        Appointment.DailyAppointmentSchedulePeriod = 0;
        CleanDailyOption1();
        CleanDailyOption2();
    }

    /// <summary>
    /// Zeroes both the page field and the stored daily increment.
    /// </summary>
    private void CleanDailyOption1()
    {
        Appointment.DailyEveryNumberOfDaysOption = 0;
        Appointment.AppointmentSchedule!.DailyIncrement = 0;
    }

    private void CleanDailyOption2()
    {
        Appointment.AppointmentSchedule!.DailyWeekday = 0;
    }

    private void CleanEntireWeek()
    {
        Appointment.SundayToggle = false;
        Appointment.MondayToggle = false;
        Appointment.TuesdayToggle = false;
        Appointment.WednesdayToggle = false;
        Appointment.ThursdayToggle = false;
        Appointment.FridayToggle = false;
        Appointment.SaturdayToggle = false;
    }

    private void CleanEntireMonth()
    {
        Appointment.MonthlyEveryNumberOfMonthsOption = 0;
        Appointment.MonthlyAppointmentSchedulePeriod = 0;
        CleanMonthOption1();
        CleanMonthOption2();
    }

    private void CleanMonthOption2()
    {
        Appointment.AppointmentSchedule!.MonthlyDayof = null;
        Appointment.AppointmentSchedule.MonthlyDayofNum = 0;
        Appointment.WeekOfTheMonth = 0;
        Appointment.DayOfTheWeek = 0;
    }

    /// <summary>
    /// Sets the stored day number back to -1 rather than 0; LoadData treats both as not set because
    /// it tests for a positive value.
    /// </summary>
    private void CleanMonthOption1()
    {
        Appointment.AppointmentSchedule!.MonthlyDaynum = -1;
        Appointment.MonthlyFirstOfEveryMonthOption = 0;
    }

    private void CleanEntireYear()
    {
        Appointment.YearlyAppointmentSchedulePeriod = 0;
        CleanYearOption1();
        CleanYearOption2();
    }

    private void CleanYearOption2()
    {
        Appointment.AppointmentSchedule!.YearlyMdayof = null;
        Appointment.AppointmentSchedule.YearlyMonthOfWDN = 0;
        Appointment.AppointmentSchedule.YearlyMonthof = 0;
        Appointment.DayOfTheWeekTextFlag = 0;
        Appointment.YearlyDayOfTheWeek = 0;
        Appointment.YearlyMonthOfTheYear = 0;
    }

    private void CleanYearOption1()
    {
        Appointment.AppointmentSchedule!.YearlyMonth = 0;
        Appointment.AppointmentSchedule.YearlyMonthDaynum = 0;
        Appointment.MonthOfTheYear = 0;
        Appointment.YearlyDayOfTheMonthOption = 0;
    }

    /// <summary>
    /// Marks the last submit as failed so the page can react; no data is changed.
    /// </summary>
    private void HandleInvalidSubmit()
    {
        ValidSubmit = false;
    }

    private void ShowConfirm()
    {
        ConfirmVisible = true;
    }

    private void AppointmentDeleteCancel()
    {
        ConfirmVisible = false;
    }

    /// <summary>
    /// Deletes the appointment passed in, not necessarily the working model, then closes through
    /// the parent before hiding the confirmation.
    /// </summary>
    private async Task AppointmentDelete(Models.Appointment appointment)
    {
        IsLoading = true;

        await AppointmentProvider.Delete(appointment);
        await OnClose.InvokeAsync();
        ConfirmVisible = false;

        IsLoading = false;
    }
    /// <summary>
    /// Returns the CSS class only for true; false and null both give an empty class.
    /// </summary>
    private string GetRequiredFieldClass(bool? isRequired)
    {
        if (isRequired == true)
        {
            return "required-field";
        }
        return string.Empty;
    }
    private string GetNotesRequiredFieldClass()
    {
        // Notes are required unless the optional flag for the current case is set: when
        // rescheduling IsNotesRescheduleOptional waives it, otherwise
        // IsNotesNotReschedulingOptional does.
        if ((RequiredFields.IsNotesRequired && !Appointment.IsRescheduling && !RequiredFields.IsNotesNotReschedulingOptional) || (RequiredFields.IsNotesRequired && Appointment.IsRescheduling && !RequiredFields.IsNotesRescheduleOptional))
        {
            return "required-field";
        }

        return string.Empty;
    }
    /// <summary>
    /// The picker sends its value as an object; null clears both the local and the UTC time.
    /// </summary>
    private void DateTimeChanged(object theUserInput)
    {
        SetAppointmentDateFromLocalTime((DateTime?)theUserInput);

        // Only an edit of a loaded time counts as a reschedule, and nothing here sets the flag
        // back to false.
        if (IsEditing && OriginalDateTime is not null && OriginalDateTime != appointmentDate)
        {
            Appointment.IsRescheduling = true;
        }
    }

    /// <summary>
    /// Validates every field first; a valid result goes to HandleValidSubmit and any other to
    /// HandleInvalidSubmit.
    /// </summary>
    private async Task OnSubmit(EditContext context)
    {
        context.Validate();

        var results = await context.GetValidationResultAsync();
        if (results.IsValid)
        {
            await HandleValidSubmit(context);
        }
        else
        {
            HandleInvalidSubmit();
        }
    }

    /// <summary>
    /// Takes a time in the appointment's zone and stores its UTC form, resolving TimeZoneId through
    /// TimeZoneConverter; a null time clears both fields.
    /// </summary>
    private void SetAppointmentDateFromLocalTime(DateTime? date)
    {
        if (date is not null)
        {
            Appointment.AppointmentDate = TimeZoneInfo.ConvertTimeToUtc((DateTime)date, TimeZoneConverter.TZConvert.GetTimeZoneInfo(Appointment.TimeZoneId));
            appointmentDate = date;
        }
        else
        {
            Appointment.AppointmentDate = null;
            appointmentDate = null;
        }
    }

    /// <summary>
    /// Takes a UTC time and derives the local picker value in the appointment's zone, resolved
    /// through TimeZoneConverter; a null time clears both fields.
    /// </summary>
    private void SetAppointmentDateFromUtc(DateTime? date)
    {
        if (date is not null)
        {
            Appointment.AppointmentDate = date;
            appointmentDate = TimeZoneInfo.ConvertTimeFromUtc((DateTime)date, TimeZoneConverter.TZConvert.GetTimeZoneInfo(Appointment.TimeZoneId));
        }
        else
        {
            Appointment.AppointmentDate = null;
            appointmentDate = null;
        }
    }
}
