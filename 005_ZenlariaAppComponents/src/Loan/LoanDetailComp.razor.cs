/*
 * Renders a static loan detail panel. One markup string holds a titled box with four side-by-side
 * columns of label/value tables, and a second string adds a style block. BuildRenderTree reads no
 * fields or parameters, so every render produces the same HTML.
 */
using Microsoft.AspNetCore.Components;

namespace Zenlaria.App.Components.Loan;

public class LoanDetailComp : ComponentBase
{
    /// <summary>
    /// Both calls emit raw markup with sequence numbers 0 and 1. No values are bound, so changing a
    /// shown value means editing the literal string.
    /// </summary>
    protected override void BuildRenderTree(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder __builder)
    {
        // row and col are Bootstrap grid classes, so the four col divs share the row width
        // equally. fw-bold and pe-4 make each label bold and add right padding. The inline
        // margin-bottom of 0 removes the bottom margin that the table class would otherwise add.
        __builder.AddMarkupContent(0, "<div class=\"component\"><div class=\"component-title\"><label>Loan Detail</label></div>\r\n    <div class=\"table p-2\" style=\"margin-bottom: 0;\"><div class=\"row\"><div class=\"col\"><table><tr><td class=\"fw-bold pe-4\">Loan ID:</td>\r\n                        <td>63-1040-18377</td></tr>\r\n                    <tr><td class=\"fw-bold pe-4\">Model:</td>\r\n                        <td>QSL2</td></tr>\r\n                    <tr><td class=\"fw-bold pe-4\">Status:</td>\r\n                        <td>Held</td></tr>\r\n                    <tr><td class=\"fw-bold pe-4\">Store:</td>\r\n                        <td>None</td></tr>\r\n                    <tr><td class=\"fw-bold pe-4\">Collection Disp:</td>\r\n                        <td>N/A</td></tr>\r\n                    <tr><td class=\"fw-bold pe-4\">Assigned Collector:</td>\r\n                        <td>N/A</td></tr></table></div>\r\n            <div class=\"col\"><table><tr><td class=\"fw-bold pe-4\">Balance:</td>\r\n                        <td>$0.00</td></tr>\r\n                    <tr><td class=\"fw-bold pe-4\">Principal:</td>\r\n                        <td>$0.00</td></tr>\r\n                    <tr><td class=\"fw-bold pe-4\">Fees:</td>\r\n                        <td>$0.00</td></tr>\r\n                    <tr><td class=\"fw-bold pe-4\">Earned Principal:</td>\r\n                        <td>$0.00</td></tr>\r\n                    <tr><td class=\"fw-bold pe-4\">Earned Fees:</td>\r\n                        <td>$0.00</td></tr></table></div>\r\n            <div class=\"col\"><table><tr><td class=\"fw-bold pe-4\">Bank:</td>\r\n                        <td>N/A</td></tr>\r\n                    <tr><td class=\"fw-bold pe-4\">APR:</td>\r\n                        <td>353.23</td></tr>\r\n                    <tr><td class=\"fw-bold pe-4\">Check #:</td>\r\n                        <td>ACH/EFT</td></tr>\r\n                    <tr><td class=\"fw-bold pe-4\">Tags:</td>\r\n                        <td>New Loan</td></tr></table></div>\r\n            <div class=\"col\"><table><tr><td class=\"fw-bold pe-4\">Originated:</td>\r\n                        <td>09/16/2022</td></tr>\r\n                    <tr><td class=\"fw-bold pe-4\">Due Date:</td>\r\n                        <td>10/17/2022</td></tr>\r\n                    <tr><td class=\"fw-bold pe-4\">Late:</td>\r\n                        <td>Not Late</td></tr>\r\n                    <tr><td class=\"fw-bold pe-4\">Last Full Payment:</td>\r\n                        <td>N/A</td></tr>\r\n                    <tr><td class=\"fw-bold pe-4\">Recent:</td>\r\n                        <td>N/A</td></tr>\r\n                    <tr><td class=\"fw-bold pe-4\">Heard About:</td>\r\n                        <td>website</td></tr></table></div></div></div></div>\r\n\r\n\r\n\r\n");
        // This style element is page-wide. Its .table>:not(caption)>*>* rule sets a zero bottom
        // border on the third-level descendants of every .table, which here are the inner tables
        // under each col div.
        __builder.AddMarkupContent(1, "<style>\r\n    .header{\r\n        background-color: #5889b3;\r\n        color: white;\r\n        border-radius: 0.5rem;\r\n    }\r\n    .header label{\r\n        color: white;\r\n        font-weight: bold;\r\n        font-size: 1.25rem;\r\n        padding: .15rem;\r\n    }\r\n\r\n    .table>:not(caption)>*>* {\r\n        border-bottom-width: 0px;\r\n    }\r\n</style>");
    }
}
