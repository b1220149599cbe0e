/*
 * Login page that, when initialized, can first clear the current session and then sends the
 * browser to the classic LMS logon page, carrying the captured return path and query string along.
 * It also holds a username and password form with data-annotation validation, plus company and
 * store picker dialogs, all built by hand in BuildRenderTree and its helper fragment methods.
 * These parts render only while Visible is true, and a loading indicator renders while
 * LoadingVisible is true. On a valid submit, a username that looks like an e-mail address opens
 * the company dialog. Any other username is authenticated through ProfileProvider and recorded in
 * SessionContext before the page navigates to the site root.
 */
namespace Zenlaria.App.Lms.Pages;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Zenlaria.App.Components.Providers;
using Zenlaria.App.Lms.Core;
using Zenlaria.App.Lms.Models;
using Zenlaria.App.Lms.Providers;
using Zenlaria.App.Lms.Shared;
using Zenlaria.App.Components.ResourceFiles;

/// <summary>
/// The optional bool segment lets both /login and /login/true match the first route. The catch-all
/// ReturnUrl is reachable only with an explicit SignOut segment, so /login/false/courses/5 yields
/// SignOut false and ReturnUrl "courses/5".
/// </summary>
[Layout(typeof(EmptyLayout))]
[Microsoft.AspNetCore.Components.Route("/login/{SignOut:bool?}")]
[Microsoft.AspNetCore.Components.Route("/login/{SignOut:bool}/{*ReturnUrl}")]
public class Login : ComponentBase
{
    /// <summary>
    /// When true, OnInitializedAsync awaits SessionContext.ClearLogin before building the redirect.
    /// </summary>
    [Parameter] public bool SignOut { get; set; } = false;
    /// <summary>
    /// Path captured by the catch-all route segment; SetReturnUrl rewrites it into the logon.aspx
    /// path that is appended to ClassicLmsUrl.
    /// </summary>
    [Parameter] public string? ReturnUrl { get; set; } = null;
    [Inject] private IStringLocalizer<Lang> Lang { get; set; } = null!;
    /// <summary>
    /// Used only for the redirect in OnInitializedAsync; the separately injected NavigationManager
    /// below is used for reading the URI in SetReturnUrl and for the post-login navigation.
    /// </summary>
    [Inject] private NavigationManager NavigtationManager { get; set; } = null!;
    [Inject] private SessionContext SessionContext { get; set; } = null!;
    [Inject] private ISystemProvider SystemProvider { get; set; } = null!;
    [Inject] private ProfileProvider ProfileProvider { get; set; } = null!;
    [Inject] private NavigationManager NavigationManager { get; set; } = null!;

    /// <summary>
    /// Model of the EditForm. DataAnnotationsValidator applies the Required rules, so
    /// HandleValidSubmit runs only when both fields hold text that is not null, empty or
    /// whitespace.
    /// </summary>
    public class LoginModel
    {
        /// <summary>
        /// The error text is read from the UsernameRequired resource property on Lang rather than
        /// from a literal message, so it follows the current culture.
        /// </summary>
        [Required(ErrorMessageResourceName = "UsernameRequired", ErrorMessageResourceType = typeof(Lang))]
        public string Username { get; set; }

        [Required(ErrorMessageResourceName = "PasswordRequired", ErrorMessageResourceType = typeof(Lang))]
        public string Password { get; set; }
    }

    /// <summary>
    /// Row type for the company drop-down: Id is its ValueField and is written into
    /// SelectedCompany, and Name is its TextField.
    /// </summary>
    public class Company
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Row type for the store drop-down, bound the same way as Company, with Id flowing into
    /// SelectedStore.
    /// </summary>
    public class Store
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Emitted as raw markup at the top of every render. The custom-error class styles the spans
    /// built by ValidationErrorTemplate, and login-dialog styles the company dialog.
    /// </summary>
    private const string LoginStyles = """
        <style>
            body {
                background: #2c4d84; /* fallback for old browsers */
                background: -webkit-linear-gradient(right, #2c4d84, #1B3251);
                background: -moz-linear-gradient(right, #2c4d84, #1B3251);
                background: -o-linear-gradient(right, #2c4d84, #1B3251);
                background: linear-gradient(to left, #2c4d84, #1B3251);
                font-family: Verdana, Arial, Helvetica, Sans-Serif;
                -webkit-font-smoothing: antialiased;
                -moz-osx-font-smoothing: grayscale;
            }

            .error {
                margin: 0 0 2em 0;
                padding: 0.5em;
                font-size: 10pt;
                color: #ffffff;
                background-color: #e05353;
                text-align: left;
            }

            .error p {
                padding-top: 0;
                margin-top: 0;
            }

            .input-text {
                font-family: Verdana, Arial, Helvetica, Sans-Serif;
                outline: 0;
                background: #f2f2f2;
                width: 100%;
                border: 0;
                margin: 0;
                padding: 15px;
                box-sizing: border-box;
                font-size: 10pt;
            }

            .login-logo {
                padding: 8% 0 0;
            }

            .logo {
                display: block;
                margin-left: auto;
                margin-right: auto;
            }

            .custom-error {
                color: white;
                background-color: rgba(243, 23, 0, 0.7);
                display: block;
                padding-left: 4px;
                margin-top: -4px;
                padding-top: 6px;
                border-radius: 0 0 4px 4px;
            }

            .login-dialog {
                border-radius: 4px;
            }
        </style>
        """;

    /// <summary>
    /// Records whether the last submit attempt passed validation.
    /// </summary>
    private bool ValidSubmit { get; set; }
    /// <summary>
    /// Gates the logo, the form and both dialogs in BuildRenderTree; it starts false.
    /// </summary>
    private bool Visible { get; set; } = false;
    /// <summary>
    /// Two-way bound to the company dialog, and set true by HandleValidSubmit when the username
    /// looks like an e-mail address.
    /// </summary>
    private bool CompanyDialogVisible { get; set; } = false;
    /// <summary>
    /// Two-way bound to the store dialog through its VisibleChanged callback.
    /// </summary>
    private bool StoreDialogVisible { get; set; } = false;
    private LoginModel LoginForm { get; set; } = new LoginModel();
    /// <summary>
    /// Data sources for the company and store drop-downs; both start empty, so the drop-downs list
    /// no rows until the lists are filled.
    /// </summary>
    private List<Company> DdlCompanies { get; set; } = new List<Company>();
    private List<Store> DdlStores { get; set; } = new List<Store>(); 
    /// <summary>
    /// Selected Id values bound to the drop-downs; 0 is the starting value before a choice is made.
    /// </summary>
    private int SelectedCompany = 0;
    private int SelectedStore = 0;
    /// <summary>
    /// Relative URL placed in the logo img src, which the browser resolves against the current page
    /// address.
    /// </summary>
    private string LogoLink { get; set; } = "../zenlaria_logo.png";
    /// <summary>
    /// Starts true, so the first render shows the loading indicator while OnInitializedAsync runs.
    /// </summary>
    private bool LoadingVisible { get; set; } = true;

    /// <summary>
    /// Each integer passed to the builder is a Blazor sequence number tied to that source position.
    /// The renderer diffs frames by these numbers, so computed or reordered values would defeat the
    /// diff. The styles always render, and the spinner and the Visible block are checked
    /// independently, so both can appear in the same render.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, LoginStyles);

        if (LoadingVisible)
        {
            builder.AddMarkupContent(1, "<div class=\"d-flex justify-content-center\"><div class=\"gradient-border-mask\" style=\"width: 5rem; height: 5rem; margin-top: 3rem; filter: drop-shadow(2px 2px 5px #222222);\"></div></div>");
        }

        if (Visible)
        {
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "login-logo");
            builder.OpenElement(4, "img");
            builder.AddAttribute(5, "src", LogoLink);
            builder.AddAttribute(6, "class", "logo");
            builder.CloseElement();
            builder.CloseElement();

            builder.OpenElement(7, "div");
            builder.AddAttribute(8, "class", "component");
            builder.AddAttribute(9, "style", "width: 20rem; margin: 2rem auto 0 auto; padding: 2rem; background-color: white;");
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "p-2");
            builder.AddAttribute(12, "style", "margin-bottom: 0;");
            // EditForm wraps LoginForm in an EditContext; on submit it validates, then calls
            // HandleValidSubmit if validation passes and HandleInvalidSubmit otherwise.
            builder.OpenComponent<EditForm>(13);
            builder.AddAttribute(14, "Model", LoginForm);
            builder.AddAttribute(15, "Id", "frmMain");
            builder.AddAttribute(16, "OnValidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleValidSubmit));
            builder.AddAttribute(17, "OnInvalidSubmit", EventCallback.Factory.Create<EditContext>(this, HandleInvalidSubmit));
            // The EditContext argument is ignored, and the RenderLoginFields method group becomes
            // the form body, rebuilt on each render of the form.
            builder.AddAttribute(18, "ChildContent", (RenderFragment<EditContext>)(context => RenderLoginFields));
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            // Both dialogs sit outside the EditForm and start hidden. Visible reads the
            // component's flag and VisibleChanged writes it back, so closing a dialog from its own
            // UI keeps the flag in step.
            builder.OpenComponent<TelerikDialog>(69);
            builder.AddAttribute(70, "Width", "25rem");
            builder.AddAttribute(71, "Visible", StoreDialogVisible);
            builder.AddAttribute(72, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => StoreDialogVisible = value));
            builder.AddAttribute(73, "DialogContent", (RenderFragment)RenderStoreDialogContent);
            builder.CloseComponent();

            builder.OpenComponent<TelerikDialog>(95);
            builder.AddAttribute(96, "Width", "25rem");
            builder.AddAttribute(97, "Class", "login-dialog");
            // With no close button, the company dialog can be hidden only by changing
            // CompanyDialogVisible.
            builder.AddAttribute(98, "ShowCloseButton", false);
            builder.AddAttribute(99, "Visible", CompanyDialogVisible);
            builder.AddAttribute(100, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => CompanyDialogVisible = value));
            builder.AddAttribute(101, "DialogContent", (RenderFragment)RenderCompanyDialogContent);
            builder.CloseComponent();
        }
    }

    /// <summary>
    /// Form body rendered inside EditForm. DataAnnotationsValidator must be a child of the form so
    /// it picks up the cascaded EditContext and enforces the Required attributes on LoginModel.
    /// Each text box gets Value, ValueChanged and ValueExpression: the first two give the two-way
    /// binding, and the expression ties the field to its model property for validation state.
    /// </summary>
    private void RenderLoginFields(RenderTreeBuilder formBuilder)
    {
        formBuilder.OpenComponent<DataAnnotationsValidator>(19);
        formBuilder.CloseComponent();
        formBuilder.AddMarkupContent(20, "\r\n\r\n                ");

        formBuilder.OpenElement(21, "div");
        formBuilder.AddAttribute(22, "class", "k-form-field");
        formBuilder.OpenElement(23, "div");
        formBuilder.AddAttribute(24, "class", "k-form-field-wrap");
        formBuilder.OpenElement(25, "div");
        formBuilder.AddAttribute(26, "class", "k-form-field-wrap");
        formBuilder.OpenComponent<TelerikTextBox>(27);
        // The placeholder comes from the localizer for the current culture rather than from fixed
        // text.
        formBuilder.AddAttribute(28, "Placeholder", Lang["username"].Value);
        formBuilder.AddAttribute(29, "Class", "input-text");
        formBuilder.AddAttribute(30, "Value", LoginForm.Username);
        formBuilder.AddAttribute(31, "ValueChanged", EventCallback.Factory.Create<string>(this, value => LoginForm.Username = value));
        formBuilder.AddAttribute(32, "ValueExpression", (Expression<Func<string>>)(() => LoginForm.Username));
        formBuilder.CloseComponent();
        formBuilder.CloseElement();
        formBuilder.CloseElement();
        formBuilder.AddMarkupContent(33, "\r\n\r\n                    ");
        // Shows Username errors through ValidationErrorTemplate instead of the default message
        // markup.
        formBuilder.OpenComponent<TelerikValidationMessage<string>>(34);
        formBuilder.AddAttribute(35, "For", (Expression<Func<string>>)(() => LoginForm.Username));
        formBuilder.AddAttribute(36, "Template", ValidationErrorTemplate);
        formBuilder.CloseComponent();
        formBuilder.CloseElement();
        formBuilder.AddMarkupContent(40, "\r\n                <br>\r\n                ");

        formBuilder.OpenElement(41, "div");
        formBuilder.AddAttribute(42, "class", "k-form-field");
        formBuilder.OpenElement(43, "div");
        formBuilder.AddAttribute(44, "class", "k-form-field-wrap");
        formBuilder.OpenElement(45, "div");
        formBuilder.AddAttribute(46, "class", "k-form-field-wrap");
        formBuilder.OpenComponent<TelerikTextBox>(47);
        // Password mode masks the typed characters; the value still binds to LoginForm.Password in
        // plain text.
        formBuilder.AddAttribute(48, "Password", true);
        formBuilder.AddAttribute(49, "Placeholder", Lang["password"].Value);
        formBuilder.AddAttribute(50, "Class", "input-text");
        formBuilder.AddAttribute(51, "Value", LoginForm.Password);
        formBuilder.AddAttribute(52, "ValueChanged", EventCallback.Factory.Create<string>(this, value => LoginForm.Password = value));
        formBuilder.AddAttribute(53, "ValueExpression", (Expression<Func<string>>)(() => LoginForm.Password));
        formBuilder.CloseComponent();
        formBuilder.CloseElement();
        formBuilder.CloseElement();
        formBuilder.AddMarkupContent(54, "\r\n                    ");
        formBuilder.OpenComponent<TelerikValidationMessage<string>>(55);
        formBuilder.AddAttribute(56, "For", (Expression<Func<string>>)(() => LoginForm.Password));
        formBuilder.AddAttribute(57, "Template", ValidationErrorTemplate);
        formBuilder.CloseComponent();
        formBuilder.CloseElement();
        formBuilder.AddMarkupContent(61, "\r\n                <br>\r\n                ");

        // Language picker placed between the password field and the submit button.
        formBuilder.OpenComponent<LanguageSelect>(62);
        formBuilder.CloseComponent();
        formBuilder.AddMarkupContent(63, "\r\n                <br><br>\r\n                ");

        // A Submit-type button inside the EditForm triggers form submission, which validates and
        // then calls one of the two submit handlers.
        formBuilder.OpenComponent<TelerikButton>(64);
        formBuilder.AddAttribute(65, "ButtonType", ButtonType.Submit);
        formBuilder.AddAttribute(66, "Class", "btn-login");
        formBuilder.AddAttribute(67, "ChildContent", (RenderFragment)(content => content.AddContent(68, Lang["LOGIN"].Value)));
        formBuilder.CloseComponent();
    }

    /// <summary>
    /// Each access to this property builds a new fragment. It emits one span with the custom-error
    /// class per message: a single message gives one span, and an empty sequence gives no output.
    /// </summary>
    private static RenderFragment<IEnumerable<string>> ValidationErrorTemplate => messages => messageBuilder =>
    {
        foreach (string message in messages)
        {
            messageBuilder.OpenElement(0, "span");
            messageBuilder.AddAttribute(1, "class", "custom-error");
            messageBuilder.AddContent(2, message);
            messageBuilder.CloseElement();
        }
    };

    /// <summary>
    /// Store picker body: a localized prompt, a drop-down over DdlStores whose chosen Id goes into
    /// SelectedStore, and a localized GO button.
    /// </summary>
    private void RenderStoreDialogContent(RenderTreeBuilder dialogBuilder)
    {
        dialogBuilder.OpenElement(74, "div");
        dialogBuilder.AddAttribute(75, "style", "padding: 2rem;");
        dialogBuilder.OpenElement(76, "label");
        dialogBuilder.AddAttribute(77, "style", "font-size: 16px; margin-bottom: 1rem;");
        dialogBuilder.AddContent(78, Lang["Select the store to login."].Value);
        dialogBuilder.CloseElement();
        dialogBuilder.AddMarkupContent(79, "\r\n                ");
        dialogBuilder.OpenComponent<TelerikDropDownList<Store, int>>(80);
        dialogBuilder.AddAttribute(81, "Id", "companyDdl");
        dialogBuilder.AddAttribute(82, "Class", "company-store-dropdown");
        dialogBuilder.AddAttribute(83, "Data", DdlStores);
        dialogBuilder.AddAttribute(84, "TextField", "Name");
        dialogBuilder.AddAttribute(85, "ValueField", "Id");
        // Value and ValueChanged give the two-way binding to SelectedStore, and ValueExpression
        // names the bound field for the drop-down.
        dialogBuilder.AddAttribute(86, "Value", SelectedStore);
        dialogBuilder.AddAttribute(87, "ValueChanged", EventCallback.Factory.Create<int>(this, value => SelectedStore = value));
        dialogBuilder.AddAttribute(88, "ValueExpression", (Expression<Func<int>>)(() => SelectedStore));
        dialogBuilder.CloseComponent();
        dialogBuilder.AddMarkupContent(89, "\r\n                ");
        dialogBuilder.OpenComponent<TelerikButton>(90);
        dialogBuilder.AddAttribute(91, "ButtonType", ButtonType.Submit);
        dialogBuilder.AddAttribute(92, "Class", "btn-login");
        dialogBuilder.AddAttribute(93, "ChildContent", (RenderFragment)(content => content.AddContent(94, Lang["GO"].Value)));
        dialogBuilder.CloseComponent();
        dialogBuilder.CloseElement();
    }

    /// <summary>
    /// Company picker body, built the same way as the store dialog but over DdlCompanies and
    /// SelectedCompany, with its own sequence numbers.
    /// </summary>
    private void RenderCompanyDialogContent(RenderTreeBuilder dialogBuilder)
    {
        dialogBuilder.OpenElement(102, "div");
        dialogBuilder.AddAttribute(103, "style", "padding: 2rem;");
        dialogBuilder.OpenElement(104, "label");
        dialogBuilder.AddAttribute(105, "style", "font-size: 16px; margin-bottom: 1rem;");
        dialogBuilder.AddContent(106, Lang["Select the company to login."].Value);
        dialogBuilder.CloseElement();
        dialogBuilder.AddMarkupContent(107, "\r\n                ");
        dialogBuilder.OpenComponent<TelerikDropDownList<Company, int>>(108);
        dialogBuilder.AddAttribute(109, "Id", "companyDdl");
        dialogBuilder.AddAttribute(110, "Class", "company-store-dropdown");
        dialogBuilder.AddAttribute(111, "Data", DdlCompanies);
        dialogBuilder.AddAttribute(112, "TextField", "Name");
        dialogBuilder.AddAttribute(113, "ValueField", "Id");
        dialogBuilder.AddAttribute(114, "Value", SelectedCompany);
        dialogBuilder.AddAttribute(115, "ValueChanged", EventCallback.Factory.Create<int>(this, value => SelectedCompany = value));
        dialogBuilder.AddAttribute(116, "ValueExpression", (Expression<Func<int>>)(() => SelectedCompany));
        dialogBuilder.CloseComponent();
        dialogBuilder.AddMarkupContent(117, "\r\n                ");
        dialogBuilder.OpenComponent<TelerikButton>(118);
        dialogBuilder.AddAttribute(119, "ButtonType", ButtonType.Submit);
        dialogBuilder.AddAttribute(120, "Class", "btn-login");
        dialogBuilder.AddAttribute(121, "ChildContent", (RenderFragment)(content => content.AddContent(122, Lang["GO"].Value)));
        dialogBuilder.CloseComponent();
        dialogBuilder.CloseElement();
    }

    /// <summary>
    /// Runs once when the component is first initialized. The sign-out is awaited before
    /// SetReturnUrl and the redirect, so the session is cleared before navigation starts. The
    /// target is ClassicLmsUrl followed by the logon path from SetReturnUrl, with forceLoad and
    /// replace both false.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        if (SignOut)
        {
            await SessionContext.ClearLogin();            
        }

        SetReturnUrl();        
        NavigtationManager.NavigateTo(SessionContext.RelatedProducts.ClassicLmsUrl + ReturnUrl, false, false);                             
    }

    /// <summary>
    /// Builds the logon path from the captured ReturnUrl plus the current query string. Uri.Query
    /// is empty when there is no query and otherwise starts with the question mark. Example:
    /// /login/true/courses/5?id=3 gives ReturnUrl "courses/5", then "courses/5?id=3", and finally
    /// "/logon.aspx?signout=1&amp;ReturnUrl=courses/5?id=3".
    /// </summary>
    private void SetReturnUrl()
    {
        Uri uri = NavigationManager.ToAbsoluteUri(NavigationManager.Uri);
        ReturnUrl += uri.Query;

        if (ReturnUrl == null)
        {
            ReturnUrl = string.Empty;
        }

        ReturnUrl = "/logon.aspx?signout=1&ReturnUrl=" + ReturnUrl;
    }

    /// <summary>
    /// Called through OnValidSubmit, so Username and Password have already passed the Required
    /// checks here. ValidSubmit is set before any branching, so it is true whichever path follows.
    /// </summary>
    private async void HandleValidSubmit()
    {
        ValidSubmit = true;
        Models.AuthenticationResponse authResponse;

        if (LoginForm.Username.Contains("@") && LoginForm.Username.Contains("."))
        {
            CompanyDialogVisible = true;
        }
        else
        {
            authResponse = await ProfileProvider.Login(LoginForm.Username, LoginForm.Password, SessionContext.RelatedProducts.ApiUrl, SessionContext.ApiKey);
            // CompleteLogin receives the Id and AuthToken from the response together with the
            // typed username, and is awaited before the navigation below, so the session already
            // holds the login when the root page starts.
            await SessionContext.CompleteLogin(authResponse.Id, LoginForm.Username, authResponse.AuthToken);
            
            NavigationManager.NavigateTo("/");            
        }
    }

    /// <summary>
    /// Runs when validation fails; the field errors appear through the validation message
    /// components, so this only resets ValidSubmit.
    /// </summary>
    private void HandleInvalidSubmit()
    {
        ValidSubmit = false;
    }
}
