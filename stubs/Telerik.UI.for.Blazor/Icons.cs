// Stand-in for Telerik UI for Blazor: the font and SVG icon types this project names.
namespace Telerik.FontIcons
{
    // Named icons start at 1000 so that the numbers the project casts ((FontIcon)66 and 69, ...) stay unnamed
    // and render as k-i-66 and so on, which the stylesheet gives glyphs.
    public enum FontIcon
    {
        Accessibility = 1000, AddRow, AngleDoubleLeft, AngleDoubleRight, ArrowLeft, BookText, Calendar, Cancel, CancelIcon,
        CaretAltDown, CaretAltLeft, CaretAltRight, CaretAltUp, Check, CheckCircle, CheckOutline, Checkbox,
        CheckboxChecked, CheckboxIndeterminate, ChevronDoubleLeft, ChevronDoubleRight, ChevronDown, ChevronLeft,
        ChevronRight, ChevronUp, Circle, CircleX, Clock, ClockArrowRotate, Copy, CurrencyCalculator, Document,
        DotCircle, Download, EditPencilLine, Envelop, ExclamationCircle, Export, FileTxt, File_Excel, Gear, Globe,
        GlobeGrid, History, Home, HyperlinkOpen, HyperlinkOpenSm, Import, InfoCircle, Lock, Minus, Paperclip, Pencil,
        Plus, PlusOutline, Print, QrCode, QuestionCircle, Save, Search, Signature, TrackChanges, Trash, TrashCan,
        Upload, User, UserCircle, Wrench, X, XCircle, XOutline
    }
}

namespace Telerik.SvgIcons
{
    public interface ISvgIcon
    {
        string Name { get; }
        string Content { get; }
        string ViewBox { get; }
    }

    public class SvgIconBase : ISvgIcon
    {
        public string Name { get; set; }
        public string Content { get; set; }
        public string ViewBox { get; set; } = "0 0 512 512";
    }

    /// <summary>
    /// Only eight icons are defined here, while the library's SvgIcon class offers many more, so
    /// naming any other icon will not compile against this stub.
    /// </summary>
    public static class SvgIcon
    {
        // Simple drawings of our own (24x24) so that icon-only buttons show something.
        private static ISvgIcon Named(string name, string content) => new SvgIconBase { Name = name, Content = content, ViewBox = "0 0 24 24" };
        private const string Circle = "<circle cx=\"12\" cy=\"12\" r=\"10\" fill=\"none\" stroke=\"currentColor\" stroke-width=\"2\"/>";
        public static ISvgIcon Eye { get; } = Named("eye", "<path d=\"M12 5C6.5 5 2.7 9.2 1.5 12c1.2 2.8 5 7 10.5 7s9.3-4.2 10.5-7C21.3 9.2 17.5 5 12 5zm0 11a4 4 0 1 1 0-8 4 4 0 0 1 0 8z\"/>");
        public static ISvgIcon EyeSlash { get; } = Named("eye-slash", "<path d=\"M12 5C6.5 5 2.7 9.2 1.5 12c1.2 2.8 5 7 10.5 7s9.3-4.2 10.5-7C21.3 9.2 17.5 5 12 5zm0 11a4 4 0 1 1 0-8 4 4 0 0 1 0 8z\"/><path d=\"M3 4.4 4.4 3 21 19.6 19.6 21z\"/>");
        public static ISvgIcon Hand { get; } = Named("hand", "<path d=\"M8 11V5a1.5 1.5 0 0 1 3 0v5h1V3.5a1.5 1.5 0 0 1 3 0V10h1V5a1.5 1.5 0 0 1 3 0v9c0 4-3 7-7 7-3 0-5-1.5-6.5-4L4 13.5c-.6-1 .7-2.2 1.7-1.4L8 14z\"/>");
        public static ISvgIcon Menu { get; } = Named("menu", "<path d=\"M3 6h18v2H3zM3 11h18v2H3zM3 16h18v2H3z\"/>");
        public static ISvgIcon QuestionCircle { get; } = Named("question-circle", Circle + "<text x=\"12\" y=\"16.5\" text-anchor=\"middle\" font-size=\"13\" font-family=\"sans-serif\" fill=\"currentColor\">?</text>");
        public static ISvgIcon WarningCircle { get; } = Named("warning-circle", Circle + "<path d=\"M11 6h2v8h-2zM11 16h2v2h-2z\"/>");
        public static ISvgIcon WarningTriangle { get; } = Named("warning-triangle", "<path fill-rule=\"evenodd\" d=\"M12 2 1 21h22L12 2zm-1 7h2v6h-2V9zm0 8h2v2h-2v-2z\"/>");
        public static ISvgIcon X { get; } = Named("x", "<path d=\"M5.3 4 4 5.3 10.7 12 4 18.7 5.3 20 12 13.3 18.7 20 20 18.7 13.3 12 20 5.3 18.7 4 12 10.7z\"/>");
    }
}
