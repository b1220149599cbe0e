// Stand-in for Telerik UI for Blazor: the font and SVG icon types this project names.
namespace Telerik.FontIcons
{
    public enum FontIcon
    {
        Accessibility, AddRow, AngleDoubleLeft, AngleDoubleRight, ArrowLeft, BookText, Calendar, Cancel, CancelIcon,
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

    public static class SvgIcon
    {
        private static ISvgIcon Named(string name) => new SvgIconBase { Name = name, Content = string.Empty };
        public static ISvgIcon Eye { get; } = Named("eye");
        public static ISvgIcon EyeSlash { get; } = Named("eye-slash");
        public static ISvgIcon Hand { get; } = Named("hand");
        public static ISvgIcon Menu { get; } = Named("menu");
        public static ISvgIcon QuestionCircle { get; } = Named("question-circle");
        public static ISvgIcon WarningCircle { get; } = Named("warning-circle");
        public static ISvgIcon WarningTriangle { get; } = Named("warning-triangle");
        public static ISvgIcon X { get; } = Named("x");
    }
}
