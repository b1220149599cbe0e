/*
 * Runs one Blazor component that shows error, information, warning, success and progress
 * notifications, a confirmation dialog and two timed loaders on behalf of the rest of the app.
 * Most Show methods build an ExtendedNotificationModel, store it in a per-type dictionary under a
 * CustomID one above that dictionary's highest key, and pass it to the matching
 * TelerikNotification instance. RaiseCancelButtonEventClick later hides and removes an entry by
 * that key and then raises NotificationClosed. Progress state lives in component fields that
 * ShowProgressNotification resets and IncrementProgressValue or UpdateProgressStatusMessage
 * change, each followed by StateHasChanged. The loaders hide themselves when a System.Timers.Timer
 * elapses, and the timer handlers send rendering back through InvokeAsync.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System.Linq;
using System.Timers;
using System.Diagnostics;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.FontIcons;

namespace Zenlaria.App.Components.Messaging
{
    public partial class NotificationHandler
    {
        /// <summary>
        /// CopyToClipboard uses this runtime to call the browser clipboard API through JavaScript
        /// interop.
        /// </summary>
        [Inject]
        private IJSRuntime jsInvoker { get; set; } = default!;

        [Parameter]
        public RenderFragment ChildContent { get; set; } = default!;

        /// <summary>
        /// ShowError replaces this model on every call, so it holds only the latest error. Each
        /// error also stays in ErrorNotificationDictionary until it is closed or cleared.
        /// </summary>
        public ExtendedNotificationModel ErrorNotificationModel = default!;
        public ExtendedNotificationModel InformationNotificationModel = default!;
        public ExtendedNotificationModel WarningNotificationModel = default!;
        public ExtendedNotificationModel SuccessNotificationModel = default!;
        /// <summary>
        /// ShowNotification and the success and information methods all overwrite this one field.
        /// After any of them it holds the model that call just built, not one model per type.
        /// </summary>
        public ExtendedNotificationModel NotificationModel = default!;
        /// <summary>
        /// OnInitialized gives this a default, and each ShowProgressNotification call replaces it
        /// before adding it to ProgressNotificationList.
        /// </summary>
        public ExtendedProgressModel ProgressNotificationModel = default!;

        public TelerikDialog DialogReference = default!;
        public TelerikDialog ZenlariaLoaderDialog = default!;

        public string ProgressNotificationCssClass = "progress-notification";
        public string InformationNotificationCssClass = "information-notification";
        public string WarningNotificationCssClass = "warning-notification";
        public string SuccessNotificationCssClass = "success-notification";

        public string NotificationCssClass = "information-notification";
        public string NotificationMessageCssClass = "default-message-body";

        /// <summary>
        /// The visibility flags in this class all use string values: an empty string means shown
        /// and "hidden" means hidden, matching the conditional expressions in the Show methods.
        /// </summary>
        public string ShowHeader = "hidden";
        public string InformationShowHeader = "hidden";
        public string WarningShowHeader = "hidden";
        public string SuccessShowHeader = "hidden";

        public string ProgressShowLoaderString = "hidden";
        public string InformationShowLoaderString = "hidden";
        public string WarningShowLoaderString = "hidden";
        public string SuccessShowLoaderString = "hidden";

        public string NotificationShowUrl = "Hidden";
        public string InformationNotificationShowUrl = "Hidden";
        public string WarningNotificationShowUrl = "Hidden";
        public string SuccessNotificationShowUrl = "Hidden";

        /// <summary>
        /// ShowError sets this to an empty string, which shows the copy option whenever an error
        /// has been raised.
        /// </summary>
        public string ShowNotificationCopyToClipboard = "hidden";
        public string InformationShowNotificationCopyToClipboard = "hidden";
        public string WarningShowNotificationCopyToClipboard = "hidden";
        public string SuccessShowNotificationCopyToClipboard = "hidden";

        /// <summary>
        /// ShowError sets this from its showEmailIcon argument, so it follows the most recent error
        /// only.
        /// </summary>
        public string ShowErrorEmailIcon = "hidden";
        public string ShowNotificationEmailIcon = "hidden";
        public string InformationShowNotificationEmailIcon = "hidden";
        public string WarningShowNotificationEmailIcon = "hidden";
        public string SuccessShowNotificationEmailIcon = "hidden";

        public string ShowOkCancelButttons = "hidden";
        public string InformationShowOkCancelButttons = "hidden";
        public string WarningShowOkCancelButttons = "hidden";
        public string SuccessShowOkCancelButttons = "hidden";

        /// <summary>
        /// After ShowProgressNotification returns, this list holds at most one entry, because that
        /// method removes index 0 before it adds the new model. CloseAllNotications empties it.
        /// </summary>
        public List<ExtendedProgressModel> ProgressNotificationList = new();

        /// <summary>
        /// These dictionaries are per-type stores keyed by CustomID. New keys are one above the
        /// current maximum, so they stay unique while entries exist. For example, keys {0, 2} give
        /// 3 next, and an emptied dictionary starts again at 0.
        /// </summary>
        public Dictionary<int, ExtendedNotificationModel> WarningNotificationDictionary = new Dictionary<int, ExtendedNotificationModel>();
        public Dictionary<int, ExtendedNotificationModel> InformationNotificationDictionary = new Dictionary<int, ExtendedNotificationModel>();
        public Dictionary<int, ExtendedNotificationModel> SuccessNotificationDictionary = new Dictionary<int, ExtendedNotificationModel>();
        public Dictionary<int, ExtendedNotificationModel> ErrorNotificationDictionary = new Dictionary<int, ExtendedNotificationModel>();
        /// <summary>
        /// Only ShowNotification appends to this list. CloseAllNotications does not clear it.
        /// </summary>
        public List<ExtendedNotificationModel> NotificationList = new();

        /// <summary>
        /// The settings overloads and ShowProgressNotification overwrite these per-type positions.
        /// The plain overloads do not reset them, so a custom position stays in effect for later
        /// default calls of the same type.
        /// </summary>
        public NotificationHorizontalPosition ProgressNotificationHorizontalPosition { get; set; } = NotificationHorizontalPosition.Right;
        public NotificationHorizontalPosition ErrorNotificationHorizontalPosition { get; set; } = NotificationHorizontalPosition.Center;
        public NotificationHorizontalPosition InformationNotificationHorizontalPosition { get; set; } = NotificationHorizontalPosition.Right;
        public NotificationHorizontalPosition WarningNotificationHorizontalPosition { get; set; } = NotificationHorizontalPosition.Right;
        public NotificationHorizontalPosition SuccessNotificationHorizontalPosition { get; set; } = NotificationHorizontalPosition.Right;

        public NotificationHorizontalPosition NotificationHorizontalPosition { get; set; } = NotificationHorizontalPosition.Right;

        public NotificationVerticalPosition ProgressNotificationVerticalPosition { get; set; } = NotificationVerticalPosition.Bottom;
        /// <summary>
        /// This property has no initializer, so it starts at the enum's default value. No method
        /// here assigns it.
        /// </summary>
        public NotificationVerticalPosition ErrorNotificationVerticalPosition { get; set; }

        public NotificationVerticalPosition InformationNotificationVerticalPosition { get; set; } = NotificationVerticalPosition.Bottom;
        public NotificationVerticalPosition WarningNotificationVerticalPosition { get; set; } = NotificationVerticalPosition.Bottom;
        public NotificationVerticalPosition SuccessNotificationVerticalPosition { get; set; } = NotificationVerticalPosition.Bottom;

        public NotificationVerticalPosition NotificationVerticalPosition { get; set; } = NotificationVerticalPosition.Bottom;
        public AnimationType ProgressNotificationAnimation { get; set; } = AnimationType.PushRight;

        public AnimationType InformationNotificationAnimation { get; set; } = AnimationType.PushRight;

        public AnimationType WarningNotificationAnimation { get; set; } = AnimationType.PushRight;

        public AnimationType SuccessNotificationAnimation { get; set; } = AnimationType.PushRight;

        /// <summary>
        /// InitializeProgressNotification and ProgressBarInitialize reset this text.
        /// IncrementProgressValue and UpdateProgressStatusMessage replace it with the caller's
        /// message.
        /// </summary>
        public string ProgressProcessingAction { get; set; } = "Processing, please wait";
        public bool ProgressIsLabelVisible { get; set; } = true;
        public ProgressBarLabelPosition ProgressLabelPosition { get; set; } = ProgressBarLabelPosition.Center;
        public bool ProgressIsIndeterminate { get; set; }
        /// <summary>
        /// ShowProgressNotification copies the raw settings value into this field, while the
        /// model's MaxValue is raised to at least 100. With MaxValue 50, this field is 50 and the
        /// model is 100.
        /// </summary>
        public double ProgressMaxValue { get; set; } = 100;
        /// <summary>
        /// IncrementProgressValue compares this value with ProgressMaxValue by exact equality to
        /// detect completion.
        /// </summary>
        public double ProgressCurrentValue { get; set; }
        /// <summary>
        /// IncrementProgressValue and UpdateProgressStatusMessage set this to an empty string when
        /// they mark completion, and InitializeProgressNotification hides it again.
        /// </summary>
        public string ProgressShowOkCloseButttons = "hidden";
        public string ProgressShowBarString = "hidden";
        public string ProgressShowHeaderString = "hiden";

        public string InformationProcessingAction { get; set; } = "Processing, please wait";
        public bool InformationIsLabelVisible { get; set; } = true;
        public ProgressBarLabelPosition InformationLabelPosition { get; set; } = ProgressBarLabelPosition.Center;
        public bool InformationIsIndeterminate { get; set; }

        public string WarningProcessingAction { get; set; } = "Processing, please wait";
        public bool WarningIsLabelVisible { get; set; } = true;
        public ProgressBarLabelPosition WarningLabelPosition { get; set; } = ProgressBarLabelPosition.Center;
        public bool WarningIsIndeterminate { get; set; }

        /// <summary>
        /// Gets/Sets the callback that receives the button the user clicked in the dialog
        /// </summary>
        [Parameter]
        public Action<DialogResult> UserActionResultEvent { get; set; } = default;

        /// <summary>
        /// ShowDialog overwrites this with its buttons argument, whose default is YesNo, so this
        /// OkCancel default matters only before the first dialog.
        /// </summary>
        public DialogMessageButtons ButtonDisplays { get; set; } = DialogMessageButtons.OkCancel;

        /// <summary>
        /// ShowDialog sets this and DialogActionClicked clears it, after the callback has run.
        /// </summary>
        private bool DialogVisible { get; set; } = false;

        private string DialogTitle { get; set; } = string.Empty;

        private string DialogMessage { get; set; } = string.Empty;

        public DialogResult UserActionResult { get; set; }

        public DialogType TypeOfDialog { get; set; }

        public DialogButtonsLayout SelectedBtnLayout { get; set; }

        /// <summary>
        /// ZenlariaLoaderVisible toggles this flag, and OnZenlariaLoaderTimeoutEvent clears it when
        /// the timer elapses.
        /// </summary>
        private bool ZenlariaDialogVisible { get; set; } = false;

        private string ZenlariaLoadingMessage { get; set; } = String.Empty;

        /// <summary>
        /// UpdateLoader sets this text, and OnLoaderTimeoutEvent overwrites it with a timeout
        /// message.
        /// </summary>
        public string LoaderContainerText { get; set; } = "";

        /// <summary>
        /// This is null until the first Show action of either loader. Each Show stops and disposes
        /// any existing timer before it replaces it.
        /// </summary>
        public System.Timers.Timer LoaderTimer { get; set; }

        public LoaderType ProgressNotificationLoaderType { get; set; }

        public bool LoaderVisible { get; set; }

        public bool WindowVisible { get; set; } = false;

        /// <summary>
        /// RaiseCancelButtonEventClick invokes this with the notification type after every call,
        /// even when no matching notification was found.
        /// </summary>
        [Parameter]
        public Action<NotificationType> NotificationClosed { get; set; } = default;

        /// <summary>
        /// Sets the progress, information,success, warning, error notification component
        /// </summary>
        public TelerikNotification ProgressNotificationComponent { get; set; } = new TelerikNotification();
        /// <summary>
        /// The Show and Hide methods call these instances, one per notification type.
        /// NotificationComponent serves only ShowNotification.
        /// </summary>
        public TelerikNotification ErrorNotificationComponent { get; set; } = new TelerikNotification();
        public TelerikNotification WarningNotificationComponent { get; set; } = new TelerikNotification();
        public TelerikNotification InformationNotificationComponent { get; set; } = new TelerikNotification();
        public TelerikNotification SuccessNotificationComponent { get; set; } = new TelerikNotification();
        public TelerikNotification NotificationComponent { get; set; } = new TelerikNotification();

        /// <summary>
        /// Sets starting models for the error, generic and progress notifications, then resets the
        /// progress fields, so progress calls have defined values before the first
        /// ShowProgressNotification.
        /// </summary>
        protected override void OnInitialized()
        {
            this.WindowVisible = true;

            this.ErrorNotificationModel = new ExtendedNotificationModel()
            {
                Text = "",
                ThemeColor = "error",
                ShowIcon = false,
                Closable = false,
                CloseAfter = 0,
                Icon = "bug"
            };

            this.NotificationModel = new ExtendedNotificationModel()
            {
                Text = "",
                ThemeColor = "info",
                ShowIcon = false,
                Closable = false,
                CloseAfter = 0,
                Icon = "info-circle"
            };

            this.ProgressNotificationModel = new ExtendedProgressModel()
            {
                Text = "",
                ThemeColor = "base-gradient",
                ShowIcon = false,
                Closable = false,
                CloseAfter = 0,
                Icon = "info-circle"
            };
            // This runs StateHasChanged from inside OnInitialized, as well as resetting the
            // progress value, maximum, label and close buttons.
            this.InitializeProgressNotification();
        }

        /// <summary>
        /// Show a warning notification with default settinga
        /// </summary>
        /// <param name="message"></param>
        public void ShowNotification(string message)
        {
            // This builds a closable warning-themed model. CloseAfter 0 keeps it open until it is
            // closed. Unlike the other Show methods, it goes into NotificationList rather than a
            // dictionary, so RaiseCancelButtonEventClick cannot find it by id.
            this.NotificationModel = new ExtendedNotificationModel()
            {
                Text = message,
                ThemeColor = "warning",
                ShowIcon = false,
                Closable = true,
                CloseAfter = 0,
                Icon = "warning",
                ShowCopyToClipboard = "",
                ShowEmailIcon = "",
                Header = "",
                ShowHeader = ""
            };

            this.NotificationList.Add(NotificationModel);
            this.NotificationComponent.Show(NotificationModel);
        }

        /// <summary>
        /// Show a progress notification with customer settings
        /// </summary>
        /// <param name="progressSettings"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void ShowProgressNotification(ProgressNotificationSettings progressSettings)
        {
            // A null settings object is rejected before any state changes.
            if (progressSettings == null)
            {
                throw new ArgumentNullException(nameof(progressSettings));
            }

            // Reset first, so value, maximum and label from an earlier progress run do not carry
            // into the new one.
            this.InitializeProgressNotification();
            this.ProgressNotificationCssClass = "progress-notification";
            // The model's MaxValue is raised to at least 100: 50 becomes 100 and 250 stays 250. An
            // empty Icon falls back to "play-circle". ProgressBarId is the list count taken before
            // the older entry is removed, so it is 0 for the first progress notification and 1 for
            // later ones while an entry remains.
            this.ProgressNotificationModel = new ExtendedProgressModel()
            {
                Closable = progressSettings.IsCloseable,
                CloseAfter = progressSettings.CloseAfter,
                NotificationAnimation = progressSettings.NotificationAnimation,
                MaxValue = progressSettings.MaxValue < 100 ? 100 : progressSettings.MaxValue,
                IsInditerminate = progressSettings.IsInditerminate,
                NotificationLoaderType = progressSettings.NotificationLoaderType,
                ProgressBarId = this.ProgressNotificationList.Count,
                ShowIcon = progressSettings.ShowIcon,
                Icon = progressSettings.Icon == string.Empty ? "play-circle" : progressSettings.Icon,
                Text = "",
                Header = progressSettings.Header,
                ThemeColor = "base-gradient",
                Value = 0
            };
            // Each boolean setting becomes a visibility string: true gives an empty string (shown)
            // and false gives "hidden".
            this.ProgressShowBarString = progressSettings.ShowProgressBar ? "" : "hidden";
            this.ProgressShowLoaderString = progressSettings.ShowLoader ? "" : "hidden";
            this.ProgressShowHeaderString = progressSettings.ShowHeader ? "" : "hidden";
            this.ProgressMaxValue = progressSettings.MaxValue;
            this.ProgressNotificationHorizontalPosition = progressSettings.HorizontalPosition;
            this.ProgressNotificationVerticalPosition = progressSettings.VerticalPosition;
            this.ProgressNotificationAnimation = progressSettings.NotificationAnimation;

            // Only one progress notification is kept at a time. Any earlier one is hidden and
            // dropped before the new one is added and shown.
            if (this.ProgressNotificationList.Count > 0)
            {
                this.ProgressNotificationComponent.Hide(ProgressNotificationList[0]);
                this.ProgressNotificationList.RemoveAt(0);
            }
            this.ProgressNotificationList.Add(this.ProgressNotificationModel);
            this.ProgressNotificationComponent.Show(ProgressNotificationModel);
        }

        /// <summary>
        /// Show an Alert warning notification with the exception as message/body
        /// </summary>
        /// <param name="ex"></param>
        public void ShowError(Exception ex, bool showEmailIcon = false, string? correlationId = null)
        {
            // When the caller gives no correlation id, a new GUID string is used, so every error
            // carries an id that CopyToClipboard can include.
            var corr_Id = correlationId == null ? Guid.NewGuid().ToString() : correlationId;
            // CustomID comes from the error dictionary. UniqueData joins the correlation id, two
            // HTML line breaks and the full demystified exception text, while Text holds only the
            // message.
            this.ErrorNotificationModel = new ExtendedNotificationModel()
            {
                CustomID = ErrorNotificationDictionary.Count == 0 ? 0 : ErrorNotificationDictionary.Keys.Max() + 1,
                Text = ex.Demystify().Message,
                ThemeColor = "error",
                ShowIcon = false,
                Closable = false,
                ShowEmailIcon = showEmailIcon ? "" : "hidden",
                ShowCopyToClipboard = "hidden",
                CloseAfter = 0,
                CorrelationId = corr_Id,
                ShowCloseButtonWithEvent = "",
                UniqueData = string.Format("{0}<br><br>{1}", corr_Id, string.Format("{0}", ex.Demystify().ToString())),
                Icon = "bug"
            };
            // The error is stored before the count check, so it is recorded even when it is not
            // displayed.
            this.ErrorNotificationDictionary.Add(this.ErrorNotificationModel.CustomID, this.ErrorNotificationModel);
            this.ShowNotificationCopyToClipboard = "";
            this.ShowErrorEmailIcon = showEmailIcon ? "" : "hidden";

            // At most five errors are displayed. With five already stored, the sixth makes the
            // count 6, so it is kept in the dictionary but never shown.
            if (this.ErrorNotificationDictionary.Count <= 5)
            {
                this.ErrorNotificationComponent.Show(ErrorNotificationModel);
            }
        }

        /// <summary>
        /// Success notification with customer messages
        /// </summary>
        /// <param name="successMessage"></param>
        public void ShowSuccessNotification(string successMessage)
        {
            // These shared CSS fields are set before the model is built, so they reflect the most
            // recent plain success call.
            this.NotificationCssClass = "success-notification";
            this.NotificationMessageCssClass = "success-message-body";
            // A success model gets the next CustomID from the success dictionary. It is closable
            // and stays open because CloseAfter is 0.
            this.NotificationModel = new ExtendedNotificationModel()
            {
                CustomID = this.SuccessNotificationDictionary.Count == 0 ? 0 : this.SuccessNotificationDictionary.Keys.Max() + 1,
                Text = successMessage,
                ThemeColor = "success",
                ShowIcon = false,
                Closable = true,
                CloseAfter = 0,
                Icon = "check"
            };
            this.SuccessNotificationDictionary.Add(NotificationModel.CustomID, NotificationModel);
            this.SuccessNotificationComponent.Show(NotificationModel);
        }

        /// <summary>
        /// Success Mesage notification with custom settings
        /// </summary>
        /// <param name="successMessage"></param>
        /// <param name="nSettings"></param>
        public void ShowSuccessNotification(string successMessage, NotificationSettings nSettings)
        {
            // Closable is the inverse of ShowCloseButtonWithEvent, so the built-in close and the
            // event close button never appear together. Asking for the event button gives Closable
            // false and an empty ShowCloseButtonWithEvent.
            this.NotificationModel = new ExtendedNotificationModel()
            {
                CustomID = this.SuccessNotificationDictionary.Count == 0 ? 0 : this.SuccessNotificationDictionary.Keys.Max() + 1,
                Header = nSettings.Header,
                Text = successMessage,
                ThemeColor = "success",
                ShowIcon = false,
                Closable = Convert.ToBoolean(nSettings.ShowCloseButtonWithEvent == false),
                ShowCloseButtonWithEvent = nSettings.ShowCloseButtonWithEvent ? "" : "hidden",
                Icon = nSettings.Icon == string.Empty ? "check" : nSettings.Icon,
                CloseAfter = nSettings.CloseAfter,
                CustomUrl = nSettings.Url_Link,
                LinkText = nSettings.Link_Title,
                NotificationCssClass = "success-notification",
                NotificationMessageCssClass = "success-message-body",
                ShowLink = nSettings.ShowLink ? "" : "hidden",
                ShowCopyToClipboard = nSettings.ShowCopyToClipboard ? "" : "hidden",
                ShowHeader = nSettings.ShowHeader ? "" : "hidden",
                ShowOkCancelButtons = nSettings.ShowOkCancelButtons ? "" : "hidden",
            };

            // These assignments change position and animation for every later success
            // notification, not just this one.
            this.SuccessNotificationHorizontalPosition = nSettings.HorizontalPosition;
            this.SuccessNotificationVerticalPosition = nSettings.VerticalPosition;
            this.SuccessNotificationAnimation = nSettings.MessageAnimationType;

            // The model is stored under its CustomID before it is shown, so
            // RaiseCancelButtonEventClick can later hide it with that id and
            // NotificationType.Success.
            this.SuccessNotificationDictionary.Add(this.NotificationModel.CustomID, this.NotificationModel);
            this.SuccessNotificationComponent.Show(NotificationModel);
        }

        /// <summary>
        /// Shows a information message with default settings
        /// </summary>
        /// <param name="informationMessage"></param>
        public void ShowInformationNotification(string informationMessage)
        {
            try
            {
                // This updates the shared CSS fields and builds a closable info-themed model keyed
                // from the information dictionary.
                this.NotificationCssClass = "information-notification";
                this.NotificationMessageCssClass = "information-message-body";

                this.NotificationModel = new ExtendedNotificationModel()
                {
                    CustomID = this.InformationNotificationDictionary.Count == 0 ? 0 : this.InformationNotificationDictionary.Keys.Max() + 1,
                    Text = informationMessage,
                    ThemeColor = "info",
                    ShowIcon = false,
                    Closable = true,
                    CloseAfter = 0,
                    Icon = "info-circle"
                };
                this.InformationNotificationDictionary.Add(this.NotificationModel.CustomID, this.NotificationModel);
                this.InformationNotificationComponent.Show(NotificationModel);
            }

            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Show an information message with notification settings
        /// </summary>
        /// <param name="InformationMessage"></param>
        /// <param name="nSettings"></param>
        public void ShowInformationNotification(string InformationMessage, NotificationSettings nSettings)
        {
            // FontIcon.InfoCircle is cast to object so that both branches of the conditional share
            // a type with the string icon. An empty settings Icon picks the font icon.
            this.NotificationModel = new ExtendedNotificationModel()
            {
                CustomID = this.InformationNotificationDictionary.Count == 0 ? 0 : this.InformationNotificationDictionary.Keys.Max() + 1,
                Header = nSettings.Header,
                Text = InformationMessage,
                ThemeColor = "info",
                ShowIcon = false,
                Closable = Convert.ToBoolean(nSettings.ShowCloseButtonWithEvent == false),
                ShowCloseButtonWithEvent = nSettings.ShowCloseButtonWithEvent ? "" : "hidden",
                CloseAfter = nSettings.CloseAfter,
                Icon = nSettings.Icon == string.Empty ? (object)FontIcon.InfoCircle : nSettings.Icon,
                CustomUrl = nSettings.Url_Link,
                LinkText = nSettings.Link_Title,
                NotificationCssClass = "information-notification",
                NotificationMessageCssClass = "information-message-body",
                ShowLink = nSettings.ShowLink ? "" : "hidden",
                ShowCopyToClipboard = nSettings.ShowCopyToClipboard ? "" : "hidden",
                ShowHeader = nSettings.ShowHeader ? "" : "hidden",
                ShowOkCancelButtons = nSettings.ShowOkCancelButtons ? "" : "hidden",
            };

            // Position and animation are shared by every information notification and persist
            // after this call.
            this.InformationNotificationHorizontalPosition = nSettings.HorizontalPosition;
            this.InformationNotificationVerticalPosition = nSettings.VerticalPosition;
            this.InformationNotificationAnimation = nSettings.MessageAnimationType;
            this.InformationNotificationDictionary.Add(this.NotificationModel.CustomID, this.NotificationModel);
            this.InformationNotificationComponent.Show(NotificationModel);
        }

        /// <summary>
        /// Show a warning notification with a customer message
        /// </summary>
        /// <param name="warningMessage"></param>
        public void ShowWarningNotification(string warningMessage)
        {
            // Warnings use their own WarningNotificationModel field, so they do not overwrite
            // NotificationModel.
            this.NotificationCssClass = "warning-notification";
            this.NotificationMessageCssClass = "warning-message-body";
            // CustomID is one above the highest warning key. For example, with keys {0, 1} the new
            // warning gets 2.
            this.WarningNotificationModel = new ExtendedNotificationModel()
            {
                CustomID = this.WarningNotificationDictionary.Count == 0 ? 0 : this.WarningNotificationDictionary.Keys.Max() + 1,
                Text = warningMessage,
                ThemeColor = "warning",
                ShowIcon = false,
                Closable = true,
                CloseAfter = 0,
                Icon = "exclamation-circle"
            };

            this.WarningNotificationDictionary.Add(this.WarningNotificationModel.CustomID, this.WarningNotificationModel);
            this.WarningNotificationComponent.Show(WarningNotificationModel);
        }

        /// <summary>
        /// Show a warning notification with a customer message and notification settings/attributes
        /// </summary>
        /// <param name="warningMessage"></param>
        /// <param name="nSettings"></param>
        public void ShowWarningNotification(string warningMessage, NotificationSettings nSettings)
        {
            this.NotificationCssClass = "warning-notification";
            this.NotificationMessageCssClass = "warning-message-body";
            // This follows the same rule as the other settings overloads: Closable is true only
            // when ShowCloseButtonWithEvent is false. An empty Icon falls back to
            // FontIcon.ExclamationCircle.
            this.WarningNotificationModel = new ExtendedNotificationModel()
            {
                CustomID = this.WarningNotificationDictionary.Count == 0 ? 0 : this.WarningNotificationDictionary.Keys.Max() + 1,
                Header = nSettings.Header,
                Text = warningMessage,
                ThemeColor = "warning",
                ShowIcon = false,
                Closable = Convert.ToBoolean(nSettings.ShowCloseButtonWithEvent == false),
                ShowCloseButtonWithEvent = nSettings.ShowCloseButtonWithEvent ? "" : "hidden",
                CloseAfter = nSettings.CloseAfter,
                Icon = nSettings.Icon == string.Empty ? (object)FontIcon.ExclamationCircle : nSettings.Icon,
                CustomUrl = nSettings.Url_Link,
                LinkText = nSettings.Link_Title,
                NotificationCssClass = "warning-notification",
                NotificationMessageCssClass = "warning-message-body",
                ShowLink = nSettings.ShowLink ? "" : "hidden",
                ShowCopyToClipboard = nSettings.ShowCopyToClipboard ? "" : "hidden",
                ShowHeader = nSettings.ShowHeader ? "" : "hidden",
                ShowOkCancelButtons = nSettings.ShowOkCancelButtons ? "" : "hidden",
            };
            // These properties apply to every later warning, including ones shown through the
            // plain overload.
            this.WarningNotificationHorizontalPosition = nSettings.HorizontalPosition;
            this.WarningNotificationVerticalPosition = nSettings.VerticalPosition;
            this.WarningNotificationAnimation = nSettings.MessageAnimationType;

            this.WarningNotificationDictionary.Add(this.WarningNotificationModel.CustomID, this.WarningNotificationModel);
            this.WarningNotificationComponent.Show(WarningNotificationModel);
        }

        /// <summary>
        /// Shows the loader with a custom message until a response from the API is received
        /// </summary>
        /// <param name="message"></param>
        /// <param name="action"></param>
        /// <param name="timeout"></param>
        public void ZenlariaLoaderVisible(string message, LoaderAction action, double timeout = 180000)
        {
            // Show starts a one-shot timer and opens the loader. Any other action hides the loader
            // and stops the timer.
            if (action == LoaderAction.Show)
            {
                // The loader timer field is shared by ZenlariaLoaderVisible and UpdateLoader. Each
                // Show replaces it with a new timer, so a later Hide stops and disposes whichever
                // timer was created last.
                this.LoaderTimer?.Stop();
                this.LoaderTimer?.Dispose();
                // The timeout is in milliseconds. The default of 180000 gives three minutes before
                // OnZenlariaLoaderTimeoutEvent fires.
                this.LoaderTimer = new System.Timers.Timer(timeout);
                LoaderTimer.Start();
                LoaderTimer.Elapsed += new ElapsedEventHandler(OnZenlariaLoaderTimeoutEvent);
                // With AutoReset false, the timer raises Elapsed once instead of repeating every
                // interval.
                LoaderTimer.AutoReset = false;

                // StateHasChanged is called directly here, so this method is expected to run on
                // the renderer's dispatcher.
                this.ZenlariaLoadingMessage = message;
                this.ZenlariaDialogVisible = true;
                this.StateHasChanged();
            }
            else
            {
                // Hide expects a timer created by an earlier Show.
                this.ZenlariaDialogVisible = false;
                LoaderTimer.Stop();
                LoaderTimer.Dispose();
                this.StateHasChanged();
            }
        }

        /// <summary>
        /// Update the loader with the timeout and status
        /// </summary>
        /// <param name="message"></param>
        /// <param name="action"></param>
        /// <param name="timeout"></param>
        public void UpdateLoader(string message, LoaderAction action, double timeout = 180000)
        {
            // Works like ZenlariaLoaderVisible but drives LoaderVisible and LoaderContainerText,
            // and uses OnLoaderTimeoutEvent as its timeout handler.
            if (action == LoaderAction.Show)
            {
                // This uses the same shared LoaderTimer as ZenlariaLoaderVisible, so showing both
                // loaders at once leaves only the second timer reachable.
                this.LoaderTimer?.Stop();
                this.LoaderTimer?.Dispose();
                this.LoaderTimer = new System.Timers.Timer(timeout);
                LoaderTimer.Start();
                LoaderTimer.Elapsed += new ElapsedEventHandler(OnLoaderTimeoutEvent);
                LoaderTimer.AutoReset = false;

                // The message and visibility are set after the timer starts. Rendering happens
                // through StateHasChanged on the caller's thread.
                this.LoaderContainerText = message;
                this.LoaderVisible = true;
                this.StateHasChanged();
            }
            else
            {
                // Hide clears LoaderVisible and stops the shared timer, whichever loader created
                // it.
                this.LoaderVisible = false;
                LoaderTimer.Stop();
                LoaderTimer.Dispose();
                this.StateHasChanged();
            }
        }

        /// <summary>
        /// close the loader on timeout
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void OnZenlariaLoaderTimeoutEvent(object source, ElapsedEventArgs e)
        {
            // The handler runs on a thread-pool thread raised by System.Timers.Timer, so each
            // render is queued through InvokeAsync rather than by calling StateHasChanged
            // directly.
            this.ZenlariaLoadingMessage = "Loader Timeout!";
            _ = this.InvokeAsync(this.StateHasChanged);
            // This keeps the timeout message on screen for two seconds by blocking the timer
            // thread before the dialog is hidden.
            Thread.Sleep(2000);
            LoaderTimer.Stop();
            // The dialog is hidden and a second render queued. The timer is then disposed, since
            // AutoReset false means it will not fire again.
            this.ZenlariaDialogVisible = false;
            _ = this.InvokeAsync(this.StateHasChanged);
            LoaderTimer.Dispose();
        }

        /// <summary>
        /// Close loader on timeout
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void OnLoaderTimeoutEvent(object source, ElapsedEventArgs e)
        {
            // Same sequence as OnZenlariaLoaderTimeoutEvent: show the timeout text, wait two
            // seconds, then hide LoaderVisible and dispose the timer.
            this.LoaderContainerText = "Loader Timeout!";
            _ = this.InvokeAsync(this.StateHasChanged);
            Thread.Sleep(2000);
            LoaderTimer.Stop();
            this.LoaderVisible = false;
            _ = this.InvokeAsync(this.StateHasChanged);
            LoaderTimer.Dispose();
        }

        /// <summary>
        /// Copy the notification message to the clipboard
        /// </summary>
        public void CopyToClipboard(ExtendedNotificationModel modelComponent)
        {
            // The clipboard text is built as an optional correlation line, a blank line, then the
            // message. An error with id abc gives "Correlation Id: abc", an empty line, then the
            // text.
            var clipboardString = new System.Text.StringBuilder();
            // Models other than errors keep the default empty CorrelationId, so only their message
            // text is copied.
            if (modelComponent.CorrelationId != string.Empty)
            {
                clipboardString.Append($"Correlation Id: {modelComponent.CorrelationId}");
                // The first AppendLine ends the correlation line and the second adds the blank
                // separator line.
                clipboardString.AppendLine("");
                clipboardString.AppendLine("");
            }
            clipboardString.AppendLine(modelComponent.Text);

            // The call goes to the browser's navigator.clipboard.writeText through interop. The
            // returned task is discarded, so this method returns before the write completes.
            jsInvoker.InvokeVoidAsync("navigator.clipboard.writeText", clipboardString.ToString());
        }

        public void EmailToSupport(string text)
        {
            throw new System.NotImplementedException("Email function not implemented");
        }

        public void RaiseOkButtonEventClick()
        {
            throw new System.NotImplementedException("OK button event not implemented");
        }

        /// <summary>
        /// Close the notification / Hide
        /// </summary>
        /// <param name="notificationId"></param>
        /// <param name="noteType"></param>
        public void RaiseCancelButtonEventClick(int notificationId, NotificationType noteType)
        {
            // The type selects the dictionary. An id missing from it is ignored, so closing the
            // same notification twice does nothing the second time apart from raising the
            // callback.
            switch (noteType)
            {
                case NotificationType.Error:
                    // The model is hidden before it is removed, because Hide needs the stored
                    // model instance.
                    if (ErrorNotificationDictionary.ContainsKey(notificationId))
                    {
                        ErrorNotificationComponent.Hide(ErrorNotificationDictionary[notificationId]);
                        ErrorNotificationDictionary.Remove(notificationId);
                    }
                    break;
                case NotificationType.Information:
                    if (InformationNotificationDictionary.ContainsKey(notificationId))
                    {
                        InformationNotificationComponent.Hide(InformationNotificationDictionary[notificationId]);
                        InformationNotificationDictionary.Remove(notificationId);
                    }
                    break;
                case NotificationType.Warning:
                    if (WarningNotificationDictionary.ContainsKey(notificationId))
                    {
                        WarningNotificationComponent.Hide(WarningNotificationDictionary[notificationId]);
                        WarningNotificationDictionary.Remove(notificationId);
                    }
                    break;
                case NotificationType.Success:
                    // This checks the key collection instead of calling ContainsKey, with the same
                    // outcome for a dictionary.
                    if (SuccessNotificationDictionary.Keys.Contains(notificationId))
                    {
                        SuccessNotificationComponent.Hide(SuccessNotificationDictionary[notificationId]);
                        SuccessNotificationDictionary.Remove(notificationId);
                    }
                    break;
                case NotificationType.Progress:
                    // Progress notifications are not looked up by id. Any id up to the list count
                    // hides every progress notification, and the list itself is left unchanged.
                    if (notificationId <= this.ProgressNotificationList.Count)
                    {
                        this.ProgressNotificationComponent.HideAll();
                    }
                    break;
                default:
                    break;
            }
            // This runs after every branch, including Default and unknown ids, so listeners hear
            // about each close request.
            this.NotificationClosed?.Invoke(noteType);
        }

        /// <summary>
        /// Initialize the members for the progress notification
        /// </summary>
        public void InitializeProgressNotification()
        {
            // Only value, maximum, label text and the close buttons are reset. Visibility strings
            // and ProgressIsLabelVisible keep their current values.
            this.ProgressCurrentValue = 0;
            this.ProgressMaxValue = 100;
            this.ProgressProcessingAction = "Processing, please wait";
            this.ProgressShowOkCloseButttons = "hidden";
            this.StateHasChanged();
        }

        /// <summary>
        /// This replaces the component-level maximum used for the completion check and redraws.
        /// Models already stored in ProgressNotificationList are not changed.
        /// </summary>
        public void SetProgressMaxValue(double maxValue)
        {
            this.ProgressMaxValue = maxValue;
            this.StateHasChanged();
        }

        /// <summary>
        /// Update progress bar status on fileupload, or background tasks with custom messages
        /// </summary>
        /// <param name="incrementValue"></param>
        /// <param name="message"></param>
        /// <param name="closeWhenCompleted"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void IncrementProgressValue(double incrementValue, string message = "", bool closeWhenCompleted = false)
        {
            // A null message is rejected, while the empty default is accepted and clears the label
            // text.
            if (message == null)
            {
                throw new ArgumentNullException(nameof(message));
            }

            this.ProgressProcessingAction = message;
            // The argument replaces the current value instead of adding to it: calls with 40 then
            // 60 leave 60, not 100.
            this.ProgressCurrentValue = incrementValue;

            // Completion needs the value to equal the maximum exactly and closeWhenCompleted to be
            // true. With a maximum of 100, a value of 100 completes but 99.9 does not.
            if ((this.ProgressCurrentValue == this.ProgressMaxValue) && closeWhenCompleted)
            {
                // On completion the OK/close buttons appear while the bar, loader and label are
                // hidden.
                this.ProgressShowOkCloseButttons = "";
                this.ProgressShowBarString = "hidden";
                this.ProgressShowLoaderString = "hidden";
                this.ProgressIsLabelVisible = false;
            }
            this.StateHasChanged();
        }

        /// <summary>
        ///Updates the progress notification with a message only
        /// </summary>
        /// <param name="message"></param>
        /// <param name="ProcessCompleted"></param>
        public void UpdateProgressStatusMessage(string message, bool ProcessCompleted = false)
        {

            // The message always replaces the label. Completion only hides the loader and shows
            // the OK/close buttons, leaving the bar as it was.
            this.ProgressProcessingAction = message;
            if (ProcessCompleted)
            {
                this.ProgressShowLoaderString = "hidden";
                this.ProgressShowOkCloseButttons = "";
            }
            this.StateHasChanged();
        }

        /// <summary>
        /// Gets the increment value for the progress bar
        /// </summary>
        /// <param name="progressId"></param>
        /// <returns></returns>
        public double ProgressBarIncrement(int progressId)
        {
            // progressId is used as a list index, so an id outside the list bounds throws
            // ArgumentOutOfRangeException.
            return this.ProgressNotificationList[progressId].Value;
        }
        /// <summary>
        /// Gets the end point for the progress bar
        /// </summary>
        /// <param name="progressId"></param>
        /// <returns></returns>
        public double ProgressBarMax(int progressId)
        {
            // Same indexing as ProgressBarIncrement, returning the model's MaxValue, which
            // ShowProgressNotification sets to at least 100.
            return this.ProgressNotificationList[progressId].MaxValue;
        }

        /// <summary>
        /// The message fopr the progress bar
        /// </summary>
        /// <param name="val"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public string ProgressLabelMessage(double val, double max)
        {
            // Equal values give "Completed!!". Otherwise the percentage is formatted with the
            // current culture: val 25 and max 200 give "12.5%". When both are 0 they are equal, so
            // the label is "Completed!!".
            if (val == max)
                return "Completed!!";
            else
                return ((val / max * 100).ToString() + "%");
        }

        /// <summary>
        /// This resets only the label text, without redrawing or touching the value and maximum.
        /// </summary>
        public void ProgressBarInitialize()
        {
            this.ProgressProcessingAction = "Processing, please wait";
        }

        /// <summary>
        /// Explicitly close all notifications on the notification list
        /// </summary>
        public void CloseAllNotications()
        {
            // Every typed component is hidden before its store is cleared. NotificationComponent
            // and NotificationList are left untouched, and NotificationClosed is not raised.
            this.ErrorNotificationComponent.HideAll();
            this.InformationNotificationComponent.HideAll();
            this.WarningNotificationComponent.HideAll();
            this.SuccessNotificationComponent.HideAll();
            this.ProgressNotificationComponent.HideAll();

            // After clearing, the next CustomID for each type starts again at 0.
            this.WarningNotificationDictionary.Clear();
            this.InformationNotificationDictionary.Clear();
            this.ErrorNotificationDictionary.Clear();
            this.SuccessNotificationDictionary.Clear();
            this.ProgressNotificationList.Clear();
        }

        /// <summary>
        /// Strategy for the dialog box depending on the Messaging action
        /// </summary>
        /// <param name="message"></param>
        /// <param name="title"></param>
        /// <param name="type"></param>
        /// <param name="buttons"></param>
        /// <returns></returns>
        public async Task ShowDialog(string message, string title = "", DialogType type = DialogType.Information, DialogMessageButtons buttons = DialogMessageButtons.YesNo)
        {
            // The task completes as soon as the state is set and a render is requested. The user's
            // choice arrives later through UserActionResultEvent when DialogActionClicked runs.
            this.ButtonDisplays = buttons;
            this.DialogMessage = message;
            this.DialogTitle = title;
            this.TypeOfDialog = type;
            this.DialogVisible = true;
            this.StateHasChanged();
        }
        /// <summary>
        /// The callback receives the clicked result before the dialog flag is cleared, so a handler
        /// that reads DialogVisible still sees it as true.
        /// </summary>
        private void DialogActionClicked(DialogResult buttonAction)
        {
            UserActionResultEvent?.Invoke(buttonAction);
            this.DialogVisible = false;
        }

        /// <summary>
        /// ShowDialog receives this value and stores it in ButtonDisplays.
        /// </summary>
        public enum DialogMessageButtons
        {
            Ok = 0,
            YesNo = 1,
            OkCancel = 2
        }

        /// <summary>
        /// None is 0, so an unassigned DialogResult property reads as None.
        /// </summary>
        public enum DialogResult
        {
            None = 0,
            Yes = 1,
            No = 2,
            Ok = 3,
            Cancel = 4
        }

        /// <summary>
        /// ShowDialog stores this value in TypeOfDialog.
        /// </summary>
        public enum DialogType
        {
            Information = 0,
            Error = 1,
            Warning = 2,
            Question = 3
        }

        /// <summary>
        /// ZenlariaLoaderVisible and UpdateLoader treat Show as open and any other value as close.
        /// </summary>
        public enum LoaderAction
        {
            Show = 0,
            Hide = 1
        }

        /// <summary>
        /// RaiseCancelButtonEventClick switches on this value. Default matches no store, so it only
        /// raises NotificationClosed.
        /// </summary>
        public enum NotificationType
        {
            Error = 0,
            Information = 1,
            Warning = 2,
            Success = 3,
            Progress = 4,
            Default = 5
        }

        /// <summary>
        /// Custom Aditional Notification model
        /// </summary>
        public class ExtendedProgressModel : NotificationModel
        {
            /// <summary>
            /// ShowProgressNotification assigns this from the list count at creation time.
            /// </summary>
            public int ProgressBarId { get; set; }

            public double Value { get; set; }

            /// <summary>
            /// Defaults to 100, and ShowProgressNotification never sets it lower.
            /// </summary>
            public double MaxValue { get; set; } = 100;

            public bool IsInditerminate { get; set; }

            public LoaderType NotificationLoaderType { get; set; }

            public string ShowProgressBar { get; set; } = "hidden";

            public string ShowLoader { get; set; } = "hidden";

            public string ShowHeader { get; set; } = "hidden";
            public string Header { get; set; } = string.Empty;

            public string Icon { get; set; } = string.Empty;

            public AnimationType NotificationAnimation { get; set; } = AnimationType.PushRight;
        }

        /// <summary>
        /// Adds a value and a maximum, defaulting to 100, to the Telerik progress label template
        /// context.
        /// </summary>
        public class ExtendedProgressNotification : ProgressBarLabelTemplateContext
        {
            public double Value { get; set; }
            public double MaxValue { get; set; } = 100;
        }


        /// <summary>
        /// Custom Aditional Notification model
        /// </summary>
        public class ExtendedNotificationModel : NotificationModel
        {
            /// <summary>
            /// Key into the per-type dictionaries, assigned as one above the highest existing key
            /// of that type.
            /// </summary>
            public int CustomID { get; set; }
            public string Header { get; set; } = string.Empty;

            public string LinkText { get; set; } = string.Empty;
            public string CustomUrl { get; set; } = string.Empty;

            /// <summary>
            /// Only ShowError fills this, and CopyToClipboard checks it to decide whether to add
            /// the correlation line.
            /// </summary>
            public string CorrelationId { get; set; } = string.Empty;

            /// <summary>
            /// ShowError stores the correlation id, two HTML line breaks and the full exception
            /// text here.
            /// </summary>
            public string UniqueData { get; set; } = string.Empty;

            public string ShowEmailIcon { get; set; } = "hidden";
            public string ShowOkCancelButtons { get; set; } = "hidden";
            public string ShowHeader { get; set; } = "hidden";

            public string ShowLink { get; set; } = "hidden";

            public string NotificationShowIcon { get; set; } = "hidden";
            public string ShowCopyToClipboard { get; set; } = "hidden";

            /// <summary>
            /// The settings overloads set this to an empty string when the event close button is
            /// requested, which also turns Closable off.
            /// </summary>
            public string ShowCloseButtonWithEvent { get; set; } = "hidden";

            /// <summary>
            /// These are fields rather than properties, and they default to the information styles
            /// unless a settings overload sets them.
            /// </summary>
            public string NotificationMessageCssClass = "default-message-body";
            public string NotificationCssClass = "information-notification";

            public AnimationType NotificationAnimation { get; set; } = AnimationType.PushRight;
        }

        /// <summary>
        /// Define custom settings for a classes notification content
        /// </summary>
        public class NotificationSettings
        {
            /// <summary>
            /// When true, the Show overloads turn Closable off and show the event close button
            /// instead.
            /// </summary>
            public bool ShowCloseButtonWithEvent { get; set; }
            public bool ShowCopyToClipboard { get; set; }
            public bool ShowEmailIcon { get; set; }
            public bool ShowOkCancelButtons { get; set; }
            public bool ShowHeader { get; set; }
            /// <summary>
            /// Copied directly into the model's CloseAfter. The plain overloads use 0, which keeps
            /// a notification open.
            /// </summary>
            public int CloseAfter { get; set; }

            public bool ShowLink { get; set; }
            public NotificationHorizontalPosition HorizontalPosition { get; set; } = NotificationHorizontalPosition.Right;
            public NotificationVerticalPosition VerticalPosition { get; set; } = NotificationVerticalPosition.Bottom;
            /// <summary>
            /// Defaults to SlideIn here, while the component-level animation properties default to
            /// PushRight.
            /// </summary>
            public AnimationType MessageAnimationType { get; set; } = AnimationType.SlideIn;
            public string Header { get; set; } = string.Empty;
            /// <summary>
            /// An empty string makes each overload use its own default icon.
            /// </summary>
            public string Icon { get; set; } = string.Empty;
            public string Url_Link { get; set; } = string.Empty;
            public string Link_Title { get; set; } = string.Empty;
            public bool ShowIcon { get; set; }
        }

        /// <summary>
        /// Progress notification with using progress bar
        /// </summary>
        public class ProgressNotificationSettings
        {
            /// <summary>
            /// Progress bar current value 
            /// </summary>
            public double Value { get; set; }
            /// <summary>
            /// ShowProgressNotification turns these booleans into the empty string or "hidden"
            /// visibility values.
            /// </summary>
            public bool ShowHeader { get; set; }
            public int CloseAfter { get; set; }
            public bool ShowProgressBar { get; set; }
            public bool ShowLoader { get; set; }
            public bool ShowIcon { get; set; }
            public bool IsInditerminate { get; set; }
            public bool CloseOnProgressComplete { get; set; }
            public LoaderType NotificationLoaderType { get; set; }
            public NotificationHorizontalPosition HorizontalPosition { get; set; } = NotificationHorizontalPosition.Right;
            public NotificationVerticalPosition VerticalPosition { get; set; } = NotificationVerticalPosition.Bottom;
            /// <summary>
            /// Values below 100 are raised to 100 on the model but copied unchanged into
            /// ProgressMaxValue.
            /// </summary>
            public double MaxValue { get; set; } = 100;
            public string Icon { get; set; } = string.Empty;
            /// <summary>
            /// Copied into the progress model's Closable, so the default is a progress notification
            /// the user can close.
            /// </summary>
            public bool IsCloseable { get; set; } = true;
            public string Header { get; set; } = string.Empty;
            public AnimationType NotificationAnimation { get; set; } = AnimationType.PushRight;
        }
    }
}
