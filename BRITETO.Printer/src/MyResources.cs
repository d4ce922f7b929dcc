/*
 * Wraps one ResourceManager over the BRITETO.Printer.MyResources resources of this assembly. Each
 * string is exposed as a static property that looks up its key again on every read. Because
 * nothing is cached, reading a property after the thread's UI culture changes returns the text in
 * the new language. Forms copy these strings once in InitializeComponent, so a window shows a new
 * language only after it is created again.
 */
using System.Resources;

namespace BRITETO.Printer
{
    /// <summary>
    /// The strings the windows show, English (MyResources.resx) and Chinese
    /// (MyResources.zh-CN.resx), looked up in the thread's UI culture.
    /// </summary>
    public class MyResources
    {
        /// <summary>
        /// The base name must match the embedded resource name exactly. If it does not, every
        /// lookup below fails, not just one.
        /// </summary>
        public static readonly ResourceManager ResourceManager =
            new ResourceManager("BRITETO.Printer.MyResources", typeof(MyResources).Assembly);

        /// <summary>
        /// Each property's key is the same as its own name, so a property renamed without its
        /// resource entry gets no text. This message becomes the exception text when code asks for
        /// the current printer while none is selected.
        /// </summary>
        public static string choicePrinter => ResourceManager.GetString("choicePrinter");
        public static string JustSupportComPort => ResourceManager.GetString("JustSupportComPort");
        public static string RestoreFactorySetting => ResourceManager.GetString("RestoreFactorySetting");
        public static string note => ResourceManager.GetString("note");
        public static string RestartPrinter => ResourceManager.GetString("RestartPrinter");
        public static string sendCodeSuccess => ResourceManager.GetString("sendCodeSuccess");
        public static string LabelPositionTip => ResourceManager.GetString("LabelPositionTip");
        public static string RestoreKey => ResourceManager.GetString("RestoreKey");
        public static string communicate => ResourceManager.GetString("communicate");
        public static string choiceCom => ResourceManager.GetString("choiceCom");
        public static string ReciveDataError => ResourceManager.GetString("ReciveDataError");
        public static string noAnswer => ResourceManager.GetString("noAnswer");
        public static string choiceFile => ResourceManager.GetString("choiceFile");
        public static string lblFile => ResourceManager.GetString("lblFile");
        public static string btnBrowse => ResourceManager.GetString("btnBrowse");
        public static string btnSend => ResourceManager.GetString("btnSend");
        /// <summary>
        /// The configure dialog's close button reads this key, and so does any other window that
        /// uses btnClose, so they all change together.
        /// </summary>
        public static string btnClose => ResourceManager.GetString("btnClose");
        public static string FormDFU => ResourceManager.GetString("FormDFU");
        public static string FormDownloadFonts => ResourceManager.GetString("FormDownloadFonts");
        public static string FormTempletManage => ResourceManager.GetString("FormTempletManage");
        /// <summary>
        /// These two keys label the caption and the configure button of the printer picker control.
        /// </summary>
        public static string lblPrinter => ResourceManager.GetString("lblPrinter");
        public static string btnConfigure => ResourceManager.GetString("btnConfigure");
        /// <summary>
        /// The keys from FormPrinterConfigure through btnRemove provide the configure dialog's
        /// title, field labels and its Add, Change and Remove buttons.
        /// </summary>
        public static string FormPrinterConfigure => ResourceManager.GetString("FormPrinterConfigure");
        public static string lblModel => ResourceManager.GetString("lblModel");
        public static string lblPortType => ResourceManager.GetString("lblPortType");
        public static string lblSetting => ResourceManager.GetString("lblSetting");
        public static string btnAdd => ResourceManager.GetString("btnAdd");
        public static string btnChange => ResourceManager.GetString("btnChange");
        public static string btnRemove => ResourceManager.GetString("btnRemove");
        public static string FormSetingIDSN => ResourceManager.GetString("FormSetingIDSN");
        public static string lblIDSN => ResourceManager.GetString("lblIDSN");
        public static string btnRead => ResourceManager.GetString("btnRead");
        public static string btnWrite => ResourceManager.GetString("btnWrite");
        public static string IDSNEmpty => ResourceManager.GetString("IDSNEmpty");
        public static string FormPrintTextTest => ResourceManager.GetString("FormPrintTextTest");
        public static string lblText => ResourceManager.GetString("lblText");
        public static string btnPrint => ResourceManager.GetString("btnPrint");
        public static string TextEmpty => ResourceManager.GetString("TextEmpty");
        public static string FormCLSLearnFlag => ResourceManager.GetString("FormCLSLearnFlag");
        public static string btnClear => ResourceManager.GetString("btnClear");
        public static string LearnFlagCleared => ResourceManager.GetString("LearnFlagCleared");
        public static string FormSetting => ResourceManager.GetString("FormSetting");
        public static string lblSpeed => ResourceManager.GetString("lblSpeed");
        public static string lblDensity => ResourceManager.GetString("lblDensity");
        public static string btnSet => ResourceManager.GetString("btnSet");
        /// <summary>
        /// The about box reads FormAbout, lblVersion and btnOK. The version number is appended
        /// directly after lblVersion, so any separating space must be part of the resource text.
        /// </summary>
        public static string FormAbout => ResourceManager.GetString("FormAbout");
        public static string lblVersion => ResourceManager.GetString("lblVersion");
        /// <summary>
        /// This is the caption of each message box that ExceptionHandler shows for an error.
        /// </summary>
        public static string Error => ResourceManager.GetString("Error");
        public static string btnOK => ResourceManager.GetString("btnOK");
    }
}
