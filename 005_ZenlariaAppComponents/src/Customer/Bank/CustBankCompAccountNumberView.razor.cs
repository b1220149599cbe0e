/*
 * Renders an account number in a div, masked unless unmasking is allowed and switched on by an eye
 * button whose state lives only in this component instance.
 */
using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Telerik.Blazor;
using Telerik.Blazor.Components;
using Telerik.SvgIcons;
using Zenlaria.Lms.Api.Utility.ExtensionMethods;

namespace Zenlaria.App.Components.Customer.Bank
{
    public class CustBankCompAccountNumberView : ComponentBase
    {
        /// <summary>
        /// Gets or sets the account number.
        /// </summary>
        [Parameter]
        public string AccountNumber { get; set; } = string.Empty;

        /// <summary>
        /// Only read while AllowUnmasking is true, so a leftover true value reveals nothing once
        /// unmasking is disallowed.
        /// </summary>
        private bool unmask;

        /// <summary>
        /// Gets or sets a value indicating whether unmasking is allowed.
        /// </summary>
        [Parameter]
        public bool AllowUnmasking { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "bank-account-number");
            builder.AddAttribute(2, "b-rxwtl0bsjm");
            if (AllowUnmasking)
            {
                builder.OpenComponent<TelerikButton>(3);
                // Created with this component as receiver, so each click re-renders it and the
                // icon and text follow the new state.
                builder.AddComponentParameter(4, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, new Action(() => { unmask = !unmask; })));
                builder.AddComponentParameter(5, "Class", "bank-account-toggle");
                // Eye while the number is revealed, EyeSlash while it is masked.
                builder.AddComponentParameter(6, "Icon", (object)(unmask ? SvgIcon.Eye : SvgIcon.EyeSlash));
                builder.AddComponentParameter(7, "FillMode", "flat");
                builder.AddComponentParameter(8, "ButtonType", ButtonType.Button);
                builder.CloseComponent();
            }
            // The full number shows only when both flags are true; every other case shows the
            // MaskString(4) output.
            builder.AddContent(9, AllowUnmasking && unmask ? AccountNumber : AccountNumber.MaskString(4));
            builder.CloseElement();
        }
    }

}
