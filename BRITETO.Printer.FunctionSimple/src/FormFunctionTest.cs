/*
 * Drives a Windows Forms tool that sends test and maintenance commands to the printer picked in
 * ucPrinterListWithConfigure1 and opens dialogs for each model. Picking a printer only stores its
 * wrapped name, lays out the buttons and sets portChanged. The printer object, its GDS wrapper,
 * the protocol flag and the raw port are built when an action next runs. Each settings button goes
 * through Do, which branches on the sender and then on which GlobalConst model list holds
 * strPrinterName. Handlers that use the device open the port on demand and close it in finally.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Diagnostics;
using Microsoft.Win32;
using System.Text;
using BRITETO.ProvideBase;
using BRITETO.EntLib;
using BRITETO.EntLib.Ports;
using BRITETO.EntLib.Ports.USBPort;
using BRITETO.Printer;
using BRITETO.Printer.Settings;
using BRITETO.Printer.UpdateBackGround;
using BRITETO.PrinterSetting;
using BRITETO.Printer.FunctionSimple.Properties;

namespace BRITETO.Printer.FunctionSimple
{
    public partial class FormFunctionTest : Form
    {
        /// <summary>
        /// Set only by CapESC: -1 when the model is not in GlobalConst.HaveTwoProtocol, otherwise
        /// whatever printer.IsESCProtocol returns. Do compares it with 1 to pick the 7-byte
        /// configuration command and hands it on to FormPrintTextTest.
        /// </summary>
        public int IsESC = -1;

        /// <summary>
        /// Stays null until SetCurrentPrinter runs, and is replaced with a new object every time
        /// that method runs after the selection changes. The finally blocks test it for null
        /// because an action can fail before it exists.
        /// </summary>
        private BasePrinter printer = null;

        /// <summary>
        /// Slot counter and pixel grid for SetBtnPosi. CheckButtonRightsByPrinterType resets the
        /// counter to 0, and each button it shows takes the next slot in a two-column layout.
        /// </summary>
        private int intBtnSettingIdx = 0;
        private int intBtnHight = 57;
        private int intTop = 17;
        private int intLeft = 18;
        private int intTwoLeft = 225;
        /// <summary>
        /// Set from Program.ProgramType in the args constructor. It controls whether model setting
        /// dialogs open in factory mode and whether the learn-flag button shows on load.
        /// </summary>
        private bool isFactory = false;
        private bool isDealer = false;
        private bool isTechnical = false;
        private bool isRAD = false;
        private bool isSupportBidi = false;
        private bool IsKM = false;
        /// <summary>
        /// Holds the model name wrapped in leading and trailing commas, for example ",ABC,". Every
        /// GlobalConst lookup in this form is made with that wrapped form, so a name stored without
        /// the commas will not match the same way.
        /// </summary>
        private string strPrinterName = "";
        /// <summary>
        /// Stays true in this form and is passed as IsCustomer to the R42, A300, T300, N41 and
        /// KM218BT setting dialogs.
        /// </summary>
        private bool isCustomer = true;

        /// <summary>
        /// Built by SetCurrentPort from the same port settings as printer. Do's finally block
        /// closes it and turns off its asynchronous receive.
        /// </summary>
        private IPort currentPort;
        /// <summary>
        /// Receive buffer that DataReceivedAction grows. SetCurrentPort resets it to null so that
        /// the first chunk for a new port starts the buffer fresh.
        /// </summary>
        private byte[] dataReceived;
        /// <summary>
        /// True at start and after every selection change. It is cleared only at the very end of
        /// SetCurrentPrinter, so if any step of the rebuild throws, the next action tries the whole
        /// rebuild again.
        /// </summary>
        private bool portChanged = true;

        /// <summary>
        /// Caches whether the model is in GlobalConst.IsGDS. Do and the info tab send commands
        /// through P_GDS.DoActive or GetVal instead of writing raw bytes when this is set.
        /// </summary>
        private bool IsGDS;
        /// <summary>
        /// Wraps the current printer object, and is recreated together with it in
        /// SetCurrentPrinter, so it always talks through the latest port settings.
        /// </summary>
        private PrinterGDS P_GDS;
        /// <summary>
        /// Scratch fields that several Do branches and the firmware path overwrite. They carry no
        /// state from one action to the next.
        /// </summary>
        private byte[] cmd;
        private string sCMD;

        /// <summary>
        /// The designer runs first, so the printer list control exists before its
        /// PrinterListChanged event is subscribed.
        /// </summary>
        public FormFunctionTest()
        : base()
        {
            InitializeComponent();

            this.ucPrinterListWithConfigure1.PrinterListChanged += new EventHandler(PrinterListChanged);

            // Cleared here; CurrentCulture sets it back to true just before closing the form for a
            // language change.
            Program.isRun = false;
            // Appends the running assembly's version to the title that InitializeComponent loaded
            // from resources.
            this.Text += System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public FormFunctionTest(string[] args)
            : this()
        {
            // With no arguments, both role flags keep their false defaults whatever
            // Program.ProgramType holds.
            if (args != null && args.Length > 0)
            {
                isFactory = Program.ProgramType == "-Factory";
                isDealer = Program.ProgramType == "-Dealer";
            }
        }

        /// <summary>
        /// Shared Click handler for all eleven buttons on the settings tab; it chooses a branch by
        /// comparing sender with each button field. Before any branch runs, it checks that a
        /// printer is selected and rebuilds the printer if portChanged is set. Errors from any
        /// branch go to the central exception handler, and the finally block closes both the
        /// printer port and currentPort.
        /// </summary>
        private void Do(Object sender, EventArgs e)
        {
            try
            {
                if (!ucPrinterListWithConfigure1.SelectedPrinter())
                {
                    MessageBox.Show(MyResources.choicePrinter);
                    return;
                }
                // Builds the printer object, GDS wrapper and port only when the selection has
                // changed since the last build, so actions in a row reuse one object.
                if (portChanged)
                {
                    SetCurrentPrinter();
                }
                string strID = ucPrinterListWithConfigure1.lstPrinter.SelectedValue.ToString().Trim();
                // Single quotes in the ID are doubled because DataTable.Select parses the filter
                // as an expression. If no row matches, indexing [0] throws, and the catch below
                // reports it.
                DataRow dr = ucPrinterListWithConfigure1.dtPrinters.Select("ID='" + strID.Replace("'", "''") + "'")[0];
                // Read after the possible rebuild so it describes the current printer. The ID/SN
                // branch uses it as a guard.
                isSupportBidi = printer.SupportBidi;

                if (sender == btnPrintConfigInfo)
                {
                    #region 打印机参数
                    // GDS models print the page through P_GDS and return at once. The finally
                    // block still runs and closes the ports.
                    if (IsGDS)
                    {
                        this.P_GDS.DoActive(PrinterGDS.DO_configguration_page);
                        return;
                    }

                    // The port is opened only if it is closed, and once opened it stays open for
                    // all the writes below until finally closes it.
                    if (!printer.IsPortOpen)
                    {
                        printer.OpenPort();
                    }

                    // ZPL models get an ASCII text command and return, so the shared WriteData at
                    // the end of this branch is skipped.
                    if (GlobalConst.ZPL_PrinterList.Contains(strPrinterName))
                    {
                        sCMD = "~WC\r\n";
                        cmd = System.Text.Encoding.GetEncoding("ASCII").GetBytes(sCMD);
                        printer.WriteData(cmd, cmd.Length);
                        return;
                    }
                    else if (GlobalConst.SelfPrint_X1.Contains(strPrinterName))
                    {
                        // Fixed 11-byte frame: byte 0 is 0x2, byte 10 is 0x3, bytes 1 to 5 hold
                        // the command and a length field, and bytes 6 to 9 receive the checksum
                        // computed below.
                        cmd = new byte[11];
                        cmd[0] = 0x2;
                        cmd[1] = 27;
                        cmd[2] = 0;
                        // BitConverter writes in the machine's byte order, which gives 01 00 at
                        // offsets 3 and 4 on a little-endian machine.
                        ushort bb = 1;
                        byte[] b = BitConverter.GetBytes(bb);
                        Array.Copy(b, 0, cmd, 3, b.Length);
                        cmd[5] = 0;
                        cmd[10] = 0x3;

                        byte[] vprm = new byte[1];
                        vprm[0] = 0;
                        // The checksum starts from this seed and covers a one-byte parameter of 0.
                        // Its four bytes, again in machine order, fill offsets 6 to 9.
                        uint crc = 0x35769521u;
                        crc = BasePrinter.crc32_GDL(crc, vprm, (uint)vprm.Length);
                        byte[] result = BitConverter.GetBytes(crc);

                        Array.Copy(result, 0, cmd, 6, result.Length);
                    }
                    else if (GlobalConst.SelfPrint_X3.Contains(strPrinterName))
                    {
                        // Only the first two bytes are set; the third keeps its default of 0.
                        cmd = new byte[3];
                        cmd[0] = 27;
                        cmd[1] = 27;
                    }
                    else if (this.IsESC == 1)
                    {
                        cmd = new byte[7] { 0x1D, 0x28, 0x41, 0x02, 0x00, 0x00, 0x02 };     // 打印配置信息与字典
                    }
                    else
                    {
                        cmd = new byte[10] { 0X53, 0X45, 0X4C, 0X46, 0X54, 0X45, 0X53, 0X54, 0XD, 0XA };		//Print Configure
                    }
                    // Sends whichever cmd the model chain above chose, through the port opened at
                    // the top of this branch.
                    printer.WriteData(cmd, cmd.Length);
                    #endregion
                }

                else if (sender == btnIDSN)
                {
                    // ID/SN reading needs two-way communication, so printers without bidirectional
                    // support stop here with a message.
                    if (!isSupportBidi)
                    {
                        MessageBox.Show(MyResources.JustSupportComPort);
                        return;
                    }
                    FormSetingIDSN_Dealer fidsn = new FormSetingIDSN_Dealer();
                    fidsn.SetPrinter(printer);
                    // The dialog gets the extended mode when any one of the three role flags is
                    // set.
                    fidsn.IsDealer = this.isDealer || this.isFactory || this.isRAD;
                    // Asks the dialog to read the current values from the printer before it is
                    // shown, so the user sees them when it opens.
                    fidsn.DoAction(FormSetingIDSN_Dealer.Action.Read);
                    fidsn.ShowDialog();
                }
                else if (sender == btnPrintText)
                {
                    #region 打印字符
                    FormPrintTextTest fp = new FormPrintTextTest();
                    // The dialog receives the protocol flag from CapESC, so it can choose between
                    // the two protocols for dual-protocol models.
                    fp.IsESC = this.IsESC;
                    fp.SetPrinter(printer);
                    fp.ShowDialog();
                    #endregion
                }
                else if (sender == btnCLSLearnFlag)
                {
                    #region 上下黑标精确传感器探测
                    FormCLSLearnFlag f = new FormCLSLearnFlag();
                    f.SetPrinter(printer);
                    f.ShowDialog();
                    #endregion
                }
                else if (sender == btnStartLearn)
                {
                    #region 传感器探测
                    // This list is checked before IsGDS, so a listed model always uses the GDS
                    // calibrate action even when IsGDS is false.
                    if (GlobalConst.FTN_IsbtnStartLearn_N31.Contains(this.strPrinterName))
                    {
                        this.P_GDS.DoActive(PrinterGDS.DO_calibrate_sensor);
                    }
                    else if (IsGDS)
                    {
                        this.P_GDS.DoActive(PrinterGDS.DO_calibrate_sensor);
                    }
                    else if (GlobalConst.ZPL_PrinterList.Contains(strPrinterName))
                    {
                        sCMD = "~JC\r\n";
                        cmd = System.Text.Encoding.GetEncoding("ASCII").GetBytes(sCMD);
                        printer.WriteData(cmd, cmd.Length);
                    }
                    else
                    {
                        // Models that are neither GDS nor ZPL get a raw command, and the port is
                        // opened first only on this path.
                        if (!printer.IsPortOpen)
                        {
                            printer.OpenPort();
                        }
                        cmd = null;
                        // A300-listed models get the 11-byte command; every other model falls
                        // through to the 10-byte one.
                        if (GlobalConst.A300_ParameterSetting.Contains(strPrinterName))
                        {
                            cmd = new byte[11] { 0X47, 0X41, 0X50, 0X44, 0X45, 0X54, 0X45, 0X43, 0X54, 0XD, 0XA };
                        }
                        else
                        {
                            cmd = new byte[10] { 0X5A, 0X5A, 0X5A, 0X4C, 0X45, 0X41, 0X52, 0X4E, 0XD, 0XA };
                        }
                        printer.WriteData(cmd, cmd.Length);
                    }
                    #endregion                 
                }
                else if (sender == this.btnFactorySetting)
                {
                    #region 打印机参数恢复出厂设置
                    // Nothing is sent unless the user confirms with Yes; No ends the branch
                    // without any message.
                    if (DialogResult.Yes == MessageBox.Show(MyResources.RestoreFactorySetting, MyResources.note, MessageBoxButtons.YesNo))
                    {
                        if (this.IsGDS)
                        {
                            this.P_GDS.DoActive(PrinterGDS.DO_factory_default);
                        }
                        else if (GlobalConst.ZPL_PrinterList.Contains(strPrinterName))
                        {
                            sCMD = "^XA~FAR,P^XZ\r\n";
                            cmd = System.Text.Encoding.GetEncoding("ASCII").GetBytes(sCMD);
                            printer.WriteData(cmd, cmd.Length);
                        }
                        else
                        {
                            if (!printer.IsPortOpen)
                            {
                                printer.OpenPort();
                            }
                            // Reset so that whichever of the three model cases below runs builds a
                            // fresh array.
                            cmd = null;
                            if (GlobalConst.RestoreFactory_X1.Contains(strPrinterName))
                            {
                                // Uses the same 11-byte framed layout as the configuration-page
                                // command, with a different command byte at offset 1 and the same
                                // seeded checksum over one zero byte.
                                cmd = new byte[11];
                                cmd[0] = 0x2;
                                cmd[1] = 34;
                                cmd[2] = 0;
                                ushort bb = 1;
                                byte[] b = BitConverter.GetBytes(bb);
                                Array.Copy(b, 0, cmd, 3, b.Length);
                                cmd[5] = 0;
                                cmd[10] = 0x3;

                                byte[] vprm = new byte[1];
                                vprm[0] = 0;
                                uint crc = 0x35769521u;
                                crc = BasePrinter.crc32_GDL(crc, vprm, (uint)vprm.Length);
                                byte[] result = BitConverter.GetBytes(crc);

                                Array.Copy(result, 0, cmd, 6, result.Length);
                            }
                            else if (GlobalConst.RestoreFactory_X3.Contains(strPrinterName))
                            {
                                cmd = new byte[5];
                                cmd[0] = 29;
                                cmd[1] = 0x73;
                                cmd[2] = 0x65;
                                cmd[3] = 0x74;
                                cmd[4] = 0x72;
                            }
                            else
                            {
                                cmd = new byte[3] {
                                    0x1B
                                    ,(byte)'!'
                                    ,(byte)'R'
                                };		//Restore Factory Setup.
                            }

                            printer.WriteData(cmd, cmd.Length);
                        }
                        // The closing message is chosen by model list alone, and it follows the
                        // GDS, ZPL and raw paths alike.
                        if (GlobalConst.RestoreRestartTip.Contains(strPrinterName))
                        {
                            MessageBox.Show(MyResources.RestartPrinter);
                        }
                        else
                        {
                            MessageBox.Show(MyResources.sendCodeSuccess);
                        }
                    }
                    #endregion
                }
                else if (sender == this.btnLabelPosition)
                {
                    #region 标签定位
                    // This local shadows the cmd field, so this branch leaves the shared field
                    // untouched.
                    byte[] cmd = null;
                    // Listed models must confirm first, and No returns without sending. The bytes
                    // sent are the same in both branches.
                    if (GlobalConst.LabelPosition_X3.Contains(strPrinterName))
                    {
                        if (DialogResult.Yes == MessageBox.Show(MyResources.LabelPositionTip, MyResources.note, MessageBoxButtons.YesNo))
                        {
                            cmd = new byte[4] { 0x1D, 0x66, 0xFF, 0xFF };
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        cmd = new byte[4] { 0X1D, 0X66, 0XFF, 0XFF };
                    }

                    // Opened only if closed, just before the single write.
                    if (!printer.IsPortOpen)
                    {
                        printer.OpenPort();
                    }
                    printer.WriteData(cmd, cmd.Length);
                    #endregion
                }
                else if (sender == this.btnBlockPrint)
                {
                    #region 坏点检测
                    // Same three-way split as the other actions: a GDS action, a ZPL text command,
                    // or raw bytes for every other model.
                    if (IsGDS)
                    {
                        this.P_GDS.DoActive(PrinterGDS.DO_tph_test_page);
                    }
                    else if (GlobalConst.ZPL_PrinterList.Contains(strPrinterName))
                    {
                        sCMD = "^XA~FAT,B^XZ\r\n";
                        cmd = System.Text.Encoding.GetEncoding("ASCII").GetBytes(sCMD);
                        printer.WriteData(cmd, cmd.Length);
                    }
                    else
                    {
                        cmd = new byte[15] { 0X5A, 0X5A, 0X5A, 0X44, 0X45, 0X4E, 0X53, 0X49, 0X54, 0X59, 0X54, 0X53, 0X54, 0XD, 0XA };
                        printer.WriteData(cmd, cmd.Length);
                    }
                    #endregion
                }
                else if (sender == this.btnRestoreKey)
                {
                    // Only models in ZPL_PrinterList get a command written; the message box
                    // appears after every Yes.
                    if (DialogResult.Yes == MessageBox.Show(MyResources.RestoreKey, MyResources.note, MessageBoxButtons.YesNo))
                    {
                        if (GlobalConst.ZPL_PrinterList.Contains(strPrinterName))
                        {
                            sCMD = "^XA~FAR,K^XZ\r\n";
                            cmd = System.Text.Encoding.GetEncoding("ASCII").GetBytes(sCMD);
                            printer.WriteData(cmd, cmd.Length);
                        }
                        MessageBox.Show(MyResources.sendCodeSuccess);
                    }
                }
                else if (sender == btnTempletManage)
                {
                    FormTempletManage fTempletManage = new FormTempletManage();
                    fTempletManage.SetPrinter(printer);
                    fTempletManage.ShowDialog();
                }
                else if (sender == this.btnParameterSetting)
                {
                    #region 打印机参数设置 
                    // The first list that contains the model wins, so a name found in more than
                    // one list gets the earlier dialog. Models found in no list open the HD5880
                    // dialog in the final else.
                    if (GlobalConst.COASTLINE_ParameterSetting.Contains(strPrinterName))
                    {
                        FormSetting_106B_HTP108K f = new FormSetting_106B_HTP108K();
                        f.IsFactory = this.isFactory;
                        f.WhichProtocol = printer.TSPL_Protocol;
                        f.SetPrinter(printer);
                        f.ShowDialog();
                    }
                    else if (GlobalConst.HLP106B_ParameterSetting.Contains(strPrinterName))
                    {
                        // A result of 0 from CheckVersionTSPL(130) picks the plain dialog; any
                        // other result picks the Seagull variant. The LPG4 and R42 branches use
                        // the same test with 100.
                        if (printer.CheckVersionTSPL(130) == 0)
                        {
                            FormSetting_106B f = new FormSetting_106B();
                            f.IsFactory = this.isFactory;
                            f.IsKM = IsKM;
                            f.WhichProtocol = printer.TSPL_Protocol;
                            f.SetPrinter(printer);
                            f.ShowDialog();
                        }
                        else
                        {
                            FormSetting_106B_Seagull fsl = new FormSetting_106B_Seagull();
                            fsl.IsFactory = this.isFactory;
                            fsl.WhichProtocol = printer.TSPL_Protocol;
                            fsl.SetPrinter(printer);
                            fsl.ShowDialog();
                        }
                    }
                    else if (GlobalConst.HLP106S_UE_ParameterSetting.Contains(strPrinterName))
                    {
                        FormSetting_SF106S f = new FormSetting_SF106S();
                        f.SetPrinter(printer);
                        f.ShowDialog();
                    }
                    else if (GlobalConst.HD5880_ParameterSetting.Contains(strPrinterName))
                    {
                        FormSetting_HD5880 f = new FormSetting_HD5880();
                        f.SetPrinter(printer);
                        f.ShowDialog();
                    }
                    else if (GlobalConst.DL886_ParameterSetting.Contains(strPrinterName))
                    {
                        FormSetting_DL886 f = new FormSetting_DL886();
                        f.SetPrinter(printer);
                        f.ShowDialog();
                    }
                    else if (GlobalConst.DL886W_ParameterSetting.Contains(strPrinterName))
                    {
                        FormSetting_DL886W f = new FormSetting_DL886W();
                        f.SetPrinter(printer);
                        f.ShowDialog();
                    }
                    else if (GlobalConst.HLP106B_SF_ParameterSetting.Contains(strPrinterName))
                    {
                        FormSetting_106B_SF f = new FormSetting_106B_SF();
                        f.IsFactory = this.isFactory;
                        f.WhichProtocol = printer.TSPL_Protocol;
                        f.SetPrinter(printer);
                        f.ShowDialog();
                    }
                    else if (GlobalConst.LPG4_ParameterSetting.Contains(strPrinterName))
                    {
                        if (printer.CheckVersionTSPL(100) == 0)
                        {
                            FormSetting_118 f = new FormSetting_118();
                            f.WhichProtocol = printer.TSPL_Protocol;
                            f.IsFactory = this.isFactory;
                            f.SetPrinter(printer);
                            f.ShowDialog();
                        }
                        else
                        {
                            FormSetting_118_Seagull f = new FormSetting_118_Seagull();
                            f.WhichProtocol = printer.TSPL_Protocol;
                            f.IsFactory = this.isFactory;
                            f.SetPrinter(printer);
                            f.ShowDialog();
                        }
                    }
                    else if (GlobalConst.KM108_ParameterSetting.Contains(strPrinterName))
                    {
                        FormSetting_KM108 f = new FormSetting_KM108();
                        f.WhichProtocol = printer.TSPL_Protocol;
                        f.IsFactory = this.isFactory;
                        f.SetPrinter(printer);
                        f.ShowDialog();
                    }
                    else if (GlobalConst.KM108_HasBT.Contains(strPrinterName))
                    {
                        FormSetting_KM108BT f = new FormSetting_KM108BT();
                        f.IsFactory = this.isFactory;
                        f.SetPrinter(printer);
                        f.ShowDialog();
                    }
                    else if (GlobalConst.LPG4_NoEthernet_ParameterSetting.Contains(strPrinterName))
                    {
                        FormSetting_LPG4NoNet f = new FormSetting_LPG4NoNet();
                        f.WhichProtocol = printer.TSPL_Protocol;
                        f.IsFactory = this.isFactory;
                        f.SetPrinter(printer);
                        f.ShowDialog();
                    }
                    else if (GlobalConst.DL_888CParameterSetting.Contains(strPrinterName))
                    {
                        FormSetting_DL888C f = new FormSetting_DL888C();
                        f.WhichProtocol = printer.TSPL_Protocol;
                        f.IsFactory = this.isFactory;
                        f.SetPrinter(printer);
                        f.ShowDialog();
                    }
                    else if (GlobalConst.R42_ParameterSetting.Contains(strPrinterName))
                    {
                        if (printer.CheckVersionTSPL(100) == 0)
                        {
                            FormSetting_R42 f = new FormSetting_R42();
                            f.WhichProtocol = printer.TSPL_Protocol;
                            f.IsCustomer = isCustomer;
                            f.SetPrinter(printer);
                            f.ShowDialog();
                        }
                        else
                        {
                            FormSetting_R42_Seagull f = new FormSetting_R42_Seagull();
                            f.WhichProtocol = printer.TSPL_Protocol;
                            f.IsCustomer = isCustomer;
                            f.SetPrinter(printer);
                            f.ShowDialog();
                        }
                    }
                    else if (GlobalConst.R42P_ParameterSetting.Contains(strPrinterName))
                    {
                        // These dialogs take the printer in their constructor instead of through
                        // SetPrinter, and get no protocol or role flags.
                        FormSetting_R42P f = new FormSetting_R42P(printer);
                        f.ShowDialog();
                    }
                    else if (GlobalConst.A300_ParameterSetting.Contains(strPrinterName))
                    {
                        FormSetting_A300 f = new FormSetting_A300();
                        f.IsCustomer = isCustomer;
                        f.SetPrinter(printer);
                        f.ShowDialog();
                    }
                    else if (GlobalConst.T300_ParameterSetting.Contains(strPrinterName))
                    {
                        FormSetting_T300 f = new FormSetting_T300();
                        f.IsCustomer = isCustomer;
                        f.SetPrinter(printer);
                        f.ShowDialog();
                    }
                    else if (GlobalConst.HT_ParameterSetting.Contains(strPrinterName))
                    {
                        FormSetting_HT f = new FormSetting_HT();
                        f.SetPrinter(printer);
                        f.ShowDialog();
                    }
                    else if (GlobalConst.N41_ParameterSetting.Contains(strPrinterName))
                    {
                        FormSetting_N41 f = new FormSetting_N41();
                        f.WhichProtocol = printer.TSPL_Protocol;
                        f.IsCustomer = isCustomer;
                        f.SetPrinter(printer);
                        f.ShowDialog();
                    }
                    else if (GlobalConst.KM218BT_ParameterSetting.Contains(strPrinterName))
                    {
                        FormSetting_KM218BT f = new FormSetting_KM218BT();
                        f.WhichProtocol = printer.TSPL_Protocol;
                        f.IsCustomer = isCustomer;
                        f.SetPrinter(printer);
                        f.ShowDialog();
                    }
                    else if (GlobalConst.ParameterSetting_X3.Contains(strPrinterName))
                    {
                        FormSetting_X3 f = new FormSetting_X3(printer);
                        f.ShowDialog();
                    }
                    else if (GlobalConst.ParameterSetting_X1.Contains(strPrinterName))
                    {
                        FormSetting_X1 f = new FormSetting_X1(printer);
                        f.ShowDialog();
                    }
                    else if (GlobalConst.ParameteSett_N31.Contains(strPrinterName))
                    {
                        FormSetting_N31 f = new FormSetting_N31(printer);
                        f.ShowDialog();
                    }
                    else if (GlobalConst.ParameteSett_N31BT.Contains(strPrinterName))
                    {
                        FormSetting_N31BT f = new FormSetting_N31BT(printer);
                        f.ShowDialog();
                    }
                    else
                    {
                        FormSetting_HD5880 f = new FormSetting_HD5880();
                        f.SetPrinter(printer);
                        f.ShowDialog();
                    }
                    #endregion
                }

            }
            catch (Exception ex)
            {
                // Every error from the branches above, including a failed rebuild or a missing
                // DataTable row, is reported here instead of propagating out of the Click event.
                CurrentProvider.ExceptionHandler.ProcessException(this, ex);
            }
            finally
            {
                // Runs after every branch, including the early returns, so no port stays open
                // between actions.
                if (printer != null)
                {
                    if (printer.IsPortOpen)
                    {
                        printer.ClosePort();
                    }
                }
                if (currentPort != null)
                {
                    if (currentPort.IsOpen)
                    {
                        currentPort.ClosePort();
                    }
                    // Asynchronous receive is switched off even when the port was already closed.
                    currentPort.ReceiveDataAsync = false;
                }
            }
        }

        /// <summary>
        /// Enables or disables the whole tab control at once, and with it every button on both
        /// pages.
        /// </summary>
        private void SetButtonStatus(bool enabled)
        {
            tabPrinter.Enabled = enabled;
        }

        /// <summary>
        /// Builds the raw port object from the settings shown in the list control and clears the
        /// receive buffer. It is the last step of SetCurrentPrinter.
        /// </summary>
        private void SetCurrentPort()
        {
            IPortSettings ps = ucPrinterListWithConfigure1.GetCurrentPortSettings();

            currentPort = PortUtility.CreatePortObjectFromPortSettins(ps);

            this.dataReceived = null;
            // Each new port object gets its own subscription; the old object is simply replaced.
            currentPort.Error += new System.EventHandler(port_ErrorReceived);
            // Clearing the flag here, after everything else in SetCurrentPrinter, marks the
            // rebuild complete.
            portChanged = false;
        }

        /// <summary>
        /// Fires when the user picks another printer. Nothing is opened here; the next action does
        /// the rebuild because portChanged is set.
        /// </summary>
        private void PrinterListChanged(object sender, EventArgs e)
        {
            try
            {
                portChanged = true;
                // Takes the text before the first '|' of the list entry, so an entry starting "ABC
                // | ..." becomes ",ABC,". CheckButtonRightsByPrinterType then computes the same
                // value again.
                strPrinterName = "," + ucPrinterListWithConfigure1.lstPrinter.Text.Split('|')[0].Trim() + ",";

                CheckButtonRightsByPrinterType();
            }
            catch (Exception ex)
            {
                CurrentProvider.ExceptionHandler.ProcessException(this, ex);
            }
        }

        /// <summary>
        /// Order matters: the printer needs its port settings before CapESC can query it, P_GDS
        /// must wrap this new object, and SetCurrentPort clears portChanged only after all other
        /// steps have succeeded.
        /// </summary>
        private void SetCurrentPrinter()
        {
            printer = PrinterUtility.CreatePrinterObject(ucPrinterListWithConfigure1.GetCurrentPrinterType());
            printer.SetPortsettings(ucPrinterListWithConfigure1.GetCurrentPortSettings());

            // Every port type except TCP/IP gets a 500 read timeout; TCP/IP keeps whatever default
            // the printer object has.
            if (printer.PortType != "TCPIP")
            {
                printer.ReadTimeout = 500;
            }

            // Both driver version labels are hidden for Seagull-driver and A300 models, and shown
            // for every other model.
            lblDriverVerText.Visible = (!GlobalConst.UseSeagullDriver.Contains(strPrinterName)
                && !GlobalConst.A300_ParameterSetting.Contains(strPrinterName));
            lblDriverVer.Visible = (!GlobalConst.UseSeagullDriver.Contains(strPrinterName)
                && !GlobalConst.A300_ParameterSetting.Contains(strPrinterName));
            // Relays out the settings buttons for the newly selected model.
            CheckButtonRightsByPrinterType();
            IsGDS = GlobalConst.IsGDS.Contains(strPrinterName);
            P_GDS = new PrinterGDS(printer);
            // Runs after P_GDS is set and before the port is built. For dual-protocol models it
            // queries the printer through its own port settings.
            CapESC();
            SetCurrentPort();
        }

        #region 显示记录的指令
        /// <summary>
        /// Receive callback. It may arrive on a non-UI thread, so Invoke on btnQuit runs
        /// DataReceivedAction on the thread that owns the form's controls.
        /// </summary>
        private void printerDataReceived(BRITETO.EntLib.Ports.DataReceivedEventArgs args)
        {
            btnQuit.Invoke(new MethodInvoker(() =>
           {
               DataReceivedAction(args.BytesReceived);
           }));
        }

        /// <summary>
        /// When the event brings no bytes, up to 16 are read from the port instead. The first chunk
        /// after SetCurrentPort becomes dataReceived; later chunks are appended to it.
        /// </summary>
        private void DataReceivedAction(byte[] data)
        {
            // The fallback read can return at most 16 bytes. Only the first n are copied, so data
            // never carries unused trailing zeros.
            byte[] buf = new byte[16];
            if (data == null || data.Length == 0)
            {
                // The last argument to ReadData is true on this fallback read.
                int n = currentPort.ReadData(buf, 0, buf.Length, true);
                data = new byte[n];
                for (int i = 0; i < n; i++)
                {
                    data[i] = buf[i];
                }
            }
            // The first chunk is stored by reference without copying, and later chunks replace it
            // with a new merged array.
            if (dataReceived == null)
            {
                dataReceived = data;
                return;
            }

            // For example, 3 stored bytes plus 2 new ones produce a 5-byte array with the new
            // bytes at offsets 3 and 4.
            byte[] temp = new byte[dataReceived.Length + data.Length];
            for (int i = 0; i < dataReceived.Length; i++)
            {
                temp[i] = dataReceived[i];
            }
            for (int i = 0; i < data.Length; i++)
            {
                temp[(dataReceived.Length + i)] = data[i];
            }
            dataReceived = temp;
        }

        /// <summary>
        /// Port error callback. Like the receive callback, it marshals through btnQuit.Invoke so
        /// the error box is shown on the UI thread.
        /// </summary>
        private void port_ErrorReceived(object sender, EventArgs e)
        {
            btnQuit.Invoke(new MethodInvoker(() =>
           {
               portErrorAction(e);
           }));
        }

        /// <summary>
        /// Builds a new exception only to carry the message. The text is the communication resource
        /// followed by the event args' ToString.
        /// </summary>
        private void portErrorAction(EventArgs e)
        {
            CurrentProvider.ExceptionHandler.ProcessException(this,
            new ExceptionData(new Exception(), MyResources.communicate + e.ToString(), ExceptionAction.ErrorMsgBox));
        }
        #endregion

        private void btnQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Sets both the formatting and the UI culture of the current thread. Designer texts are
        /// applied only in InitializeComponent, so this form keeps its old texts; it sets
        /// Program.isRun and closes itself instead of relabeling.
        /// </summary>
        private void CurrentCulture(string culture)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);

            this.Refresh();
            Program.isRun = true;
            this.Close();
        }

        /// <summary>
        /// Both language items go through CurrentCulture, which closes this form.
        /// </summary>
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrentCulture("en-US");
        }

        private void chineseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrentCulture("zh-CN");
        }

        private void helpDocumentationToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shown modeless with Show, so the main form stays usable while it is open.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPrinterTestAbout f = new FormPrinterTestAbout();
            f.Show();
        }

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        public static extern int WinExec(string exeName, int operType);

        /// <summary>
        /// Called from FormClosed to start the server process again, with a show command of 0.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("shell32.dll")]
        public static extern int ShellExecute(IntPtr hwnd, StringBuilder lpszOp, StringBuilder lpszFile, StringBuilder lpszParams,
                                        StringBuilder lpszDir, int FsShowCmd);

        /// <summary>
        /// Sets the role-based visibility first, then lays out the buttons for the model already
        /// selected in the list.
        /// </summary>
        private void FormFunctionTest_Load(object sender, EventArgs e)
        {
            btnCLSLearnFlag.Visible = isFactory;
            btnIDSN.Visible = isDealer;

            // Computes the wrapped name the same way PrinterListChanged does, since no selection
            // change has fired yet.
            this.strPrinterName = "," + ucPrinterListWithConfigure1.lstPrinter.Text.Split('|')[0].Trim() + ",";
            CheckButtonRightsByPrinterType();

            // Every process named DALNERIXServer is killed. _serverKilled records this so
            // FormClosed starts the server again.
            Process[] processes = System.Diagnostics.Process.GetProcessesByName("DALNERIXServer");
            foreach (Process p in processes)
            {
                // Repeats the name filter that GetProcessesByName already applied, and sets the
                // flag before each Kill.
                if (p.ProcessName == "DALNERIXServer")
                {
                    _serverKilled = true;
                    p.Kill();
                }
            }
        }

        #region 固件升级功能
        /// <summary>
        /// Chooses one of several update dialogs by model list and port type; the first matching
        /// case shows its dialog and returns. Models that reach the end need bidirectional support
        /// and get FormDFU. The finally block closes the printer port on every path.
        /// </summary>
        private void btnFWUpdate_Click(object sender, EventArgs e)
        {
            FormDFU f = null;
            try
            {
                // The printer must be current, because the checks below read its PortType and
                // SupportBidi.
                if (portChanged)
                {
                    SetCurrentPrinter();
                }

                // NOTE:YMODEM使用USB选着YMODEM选项
                if (GlobalConst.DFU_YModemUSB.Contains(strPrinterName) && printer.PortType == "USB")
                {
                    // The USB case needs both list membership and a printer.PortType of exactly
                    // "USB"; a listed model on another port falls through to the later checks.
                    FormDFUUpdata f2 = new FormDFUUpdata(printer);
                    if (GlobalConst.YivDFUMox2.Contains(strPrinterName))
                    {
                        f2.FileType = "eicgh8c";
                    }
                    else
                    {
                        f2.FileType = "YMode";
                    }
                    f2.ShowDialog();
                    return;
                }

                // NOTE:YMODEM使用COM选着YMODEM选项
                if (GlobalConst.DFU_YModemCOM.Contains(strPrinterName) && printer.PortType == "COM")
                {
                    FormDFUByYModem ffy2 = new FormDFUByYModem();
                    // Passes the third '|'-separated field of the list entry text as the COM
                    // settings, so the entry must contain at least three fields or Split's index
                    // throws.
                    ffy2.ComSetting = ucPrinterListWithConfigure1.lstPrinter.Text.Split('|')[2].Trim();
                    ffy2.ShowDialog();
                    return;
                }

                // NOTE:X1机型使用新的USB升级协议
                if (GlobalConst.UpdateFirmware_X1.Contains(strPrinterName))
                {
                    FormDFUUpdata f2 = new FormDFUUpdata(printer);
                    f2.FileType = "Update_X1";
                    f2.ShowDialog();
                    return;
                }

                // NOTE:使用一般下载命令进行固件升级
                if (GlobalConst.IsbtnGeneralDL.Contains(strPrinterName))
                {
                    // Only this path and the HT100 path open the port before their dialog; the
                    // finally block closes it afterwards.
                    if (printer != null)
                    {
                        printer.OpenPort();
                    }
                    FormGDL f2 = new FormGDL(printer);
                    f2.ShowDialog();
                    return;
                }

                // NOTE:HT100 汉字模式下才可以升级
                if (GlobalConst.DFU_HT100Mode.Contains(strPrinterName))
                {
                    printer.OpenPort();
                    FormDownloadFonts f1 = new FormDownloadFonts(printer, "HeadFile");
                    f1.ShowDialog();
                    return;
                }

                // NOTE:其它类型机器使用HLPRT升级协议
                isSupportBidi = printer.SupportBidi;
                // Bidirectional support is checked only for models that none of the earlier
                // special cases matched.
                if (!isSupportBidi)
                {
                    MessageBox.Show(MyResources.JustSupportComPort);
                    return;
                }

                // TSPL-listed models keep the dialog's default bSendCMD; all other models reach
                // the code below, which sets it to false.
                if (GlobalConst.TSPL_DFU_Command.Contains(strPrinterName))
                {
                    f = new FormDFU(printer);
                    f.ShowDialog();
                    return;
                }

                f = new FormDFU(printer);
                f.bSendCMD = false;
                f.ShowDialog();

            }
            catch (Exception ex)
            {
                CurrentProvider.ExceptionHandler.ProcessException(this, ex);
            }
            finally
            {
                // Closes the port whatever dialog ran or whatever error occurred.
                if (printer != null)
                {
                    if (printer.IsPortOpen)
                    {
                        printer.ClosePort();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Writes the result into IsESC as well as returning it. Only SetCurrentPrinter calls it,
        /// after the printer is built.
        /// </summary>
        private int CapESC()
        {
            // Only dual-protocol models are asked; every other model is marked -1 without any
            // device traffic.
            if (GlobalConst.HaveTwoProtocol.Contains(strPrinterName))
            {
                IsESC = printer.IsESCProtocol();
            }
            else
            {
                IsESC = -1;
            }
            return IsESC;
        }

        /// <summary>
        /// Runs on every tab switch. The shared steps clear the three value labels, set the logo
        /// and place each value label next to its caption; device queries run only when the info
        /// tab at index 1 is selected. The finally block closes the printer port.
        /// </summary>
        private void tabPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lblPrintLength.Text = "";
                lblDriverVer.Text = "";
                lblFirmwareVer.Text = "";

                // Plain string Contains on the wrapped name, so any model whose name includes "KM"
                // shows the logo even if it is not in ShowLogo_KM.
                if (strPrinterName.Contains("KM"))
                {
                    picLogo.Visible = true;
                }
                else if (GlobalConst.ShowLogo_KM.Contains(strPrinterName))
                {
                    picLogo.Visible = true;
                }
                else
                {
                    picLogo.Visible = false;
                }

                // Puts each value label just after its caption, for example a caption at Left 20
                // with Width 80 places the value at 100.
                lblPrintLength.Left = lblPrintLengthText.Left + lblPrintLengthText.Width;
                lblDriverVer.Left = lblDriverVerText.Left + lblDriverVerText.Width;
                lblFirmwareVer.Left = lblFirmwareVerText.Left + lblFirmwareVerText.Width;

                // 选中打印机信息页面,获取打印机基础信息
                if (1 == tabPrinter.SelectedIndex)
                {
                    // 确认打印机信息页面是否显示
                    if (GlobalConst.NoPrintInfoPage_FunctionSimple.Contains(strPrinterName))
                    {
                        // Switching back to tab 0 raises this event again, and that run only
                        // clears and positions the labels.
                        this.tabPrinter.SelectedIndex = 0;
                        MessageBox.Show("该机型暂不支持显示打印机信息！");
                        return;
                    }

                    // The default error text stays if the registry subkey is missing; otherwise
                    // the Version value from that subkey replaces it.
                    if (!GlobalConst.UseSeagullDriver.Contains(strPrinterName))
                    {
                        lblDriverVer.Text = MyResources.ReciveDataError;
                        // Opens HKLM read-only; no write happens here.
                        RegistryKey localKey = Registry.LocalMachine;
                        RegistryKey software = localKey.OpenSubKey("SOFTWARE");
                        software = software.OpenSubKey("RaltaRex-888");
                        if (software != null)
                        {
                            lblDriverVer.Text = (string)software.GetValue("Version");
                        }
                    }

                    // The rebuild happens after the registry read but before any device access.
                    if (portChanged)
                    {
                        SetCurrentPrinter();
                    }

                    isSupportBidi = printer.SupportBidi;

                    // Two guards in order: the port must be claimable, then it must support
                    // bidirectional traffic. Either failure leaves the date, length and firmware
                    // labels empty.
                    if (!printer.CanClaimPort)
                    {
                        MessageBox.Show(MyResources.choiceCom);
                        return;
                    }

                    if (!isSupportBidi)
                    {
                        MessageBox.Show(MyResources.JustSupportComPort);
                        return;
                    }
                    printer.OpenPort();

                    // GetProduceDate may issue its own query, so it runs after the port is opened.
                    lblProduceDate.Text = GetProduceDate();

                    // NOTE:打印里程
                    byte[] cmd = null;
                    if (GlobalConst.PrintMileage_N31.Contains(this.strPrinterName))
                    {
                        // The GDS mileage value is parsed as an integer and scaled by 2.54/100;
                        // for example 1000 becomes 25.4. A non-numeric reply throws, and the catch
                        // reports it.
                        this.lblPrintLength.Text = (int.Parse(this.P_GDS.GetVal(PrinterGDS.PARA_mileage)) * 2.54 / 100).ToString();
                        this.lblM.Visible = true;
                        this.lblM.Left = this.lblPrintLength.Left + this.lblPrintLength.Width;
                    }
                    else if (GlobalConst.IsGDS.Contains(this.strPrinterName))
                    {
                        // GDS models outside the N31 list show the reset-mileage value as
                        // returned, without scaling.
                        this.lblPrintLength.Text = this.P_GDS.GetVal(PrinterGDS.PARA_mileage_reset);
                        this.lblM.Visible = true;
                        this.lblM.Left = this.lblPrintLength.Left + this.lblPrintLength.Width;
                    }
                    else if (GlobalConst.TSPL_GetJourney_Command.Contains(strPrinterName))
                    {
                        // Command text ends with "\n\r" in that order; the version query below
                        // does the same.
                        cmd = System.Text.Encoding.GetEncoding("ASCII").GetBytes("ZZZGETJOURNEY\n\r");
                        printer.OpenPort();
                        printer.WriteData(cmd, cmd.Length);
                        // Short pause between the write and the read; the read call itself also
                        // takes a timeout argument of 3.
                        System.Threading.Thread.Sleep(20);
                        byte[] DataReceived = new byte[4];
                        // Any positive byte count is treated as success, even when fewer than four
                        // bytes arrive; the unfilled bytes stay 0.
                        if (printer.ReadData(ref DataReceived, 0, DataReceived.Length, 3) > 0)
                        {
                            // Big-endian decode of four bytes: 00 00 27 10 gives 10000.
                            long count = DataReceived[0] * 256 * 256 * 256 + DataReceived[1] * 256 * 256 + DataReceived[2] * 256 + DataReceived[3];
                            // Models in the millimeter list divide by 1000, so 10000 shows as 10.
                            if (GlobalConst.IsbtnHeadLength_mm.Contains(strPrinterName))
                            {
                                lblPrintLength.Text = (count / 1000.0).ToString();
                            }
                            else
                            {
                                // Integer steps: 10005 / 10 = 1000, times 3 = 3000, then divided
                                // by 100 shows 30. The last digit of the count is dropped before
                                // scaling.
                                count = count / 10 * 3;
                                lblPrintLength.Text = (count / 100.0f).ToString();
                            }

                            this.lblM.Visible = true;
                            this.lblM.Left = this.lblPrintLength.Left + this.lblPrintLength.Width;
                        }
                        else
                        {
                            // The unit label is hidden whenever no length number is shown.
                            this.lblM.Visible = false;
                            lblPrintLength.Text = MyResources.ReciveDataError;
                        }
                    }
                    else
                    {
                        // Models with no mileage method get a fixed message and no unit label.
                        this.lblM.Visible = false;
                        lblPrintLength.Text = "该机型不支持该功能！";
                    }


                    // NOTE:打印固件版本
                    cmd = null;
                    // GDS models read the version through P_GDS; TSPL-listed models send a query;
                    // other models leave the label empty.
                    if (GlobalConst.IsGDS.Contains(this.strPrinterName))
                    {
                        this.lblFirmwareVer.Text = this.P_GDS.GetVal(PrinterGDS.PARA_version);
                    }
                    else if (GlobalConst.TSPL_GetVersion_Command.Contains(strPrinterName))
                    {
                        cmd = System.Text.Encoding.GetEncoding("ASCII").GetBytes("ZZZGETVERSION\n\r");
                        printer.OpenPort();
                        printer.WriteData(cmd, cmd.Length);
                        System.Threading.Thread.Sleep(20);
                        byte[] DataReceived = new byte[4];
                        int n = 0;
                        // Asks for 4 bytes for models in VersionLength4 and 3 for all others. Any
                        // other count than 3 or 4 shows the error text.
                        n = printer.ReadData(ref DataReceived, 0, GlobalConst.VersionLength4.Contains(strPrinterName) ? 4 : 3);
                        // Three bytes 1, 2, 3 display as "V 1.2.3".
                        if (3 == n)
                        {
                            lblFirmwareVer.Text = "V " + DataReceived[0] + "." + DataReceived[1] + "." + DataReceived[2];
                        }
                        else if (4 == n)
                        {
                            lblFirmwareVer.Text = "V " + DataReceived[0] + "." + DataReceived[1] + "." + DataReceived[2];
                            // A non-zero fourth byte appends a suffix to the version; zero leaves
                            // it plain.
                            if (DataReceived[3] != 0)
                            {
                                lblFirmwareVer.Text = lblFirmwareVer.Text + " Bate";
                            }
                        }
                        else
                        {
                            lblFirmwareVer.Text = MyResources.ReciveDataError;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CurrentProvider.ExceptionHandler.ProcessException(this, ex);
            }
            finally
            {
                // Closes the port after every path, including the early returns on the info tab.
                if (printer != null)
                {
                    if (printer.IsPortOpen)
                    {
                        printer.ClosePort();
                    }
                }
            }
        }

        /// <summary>
        /// NOTE:获取打印机生产日期
        /// </summary>
        /// <returns></returns>
        private string GetProduceDate()
        {
            string strWeek = "";	//周
            string strYear = "";
            string strMon = "";
            string strDT = "";

            // Returns a yyyy-MM-dd date or the receive-error text. GDS models with a stored
            // production time use it directly; other models get the date from the serial number,
            // from a year digit and week number, or from a year and month field offset by 40 for
            // Deli-listed models.
            string strRecive = "";
            // NOTE:获取出场日期
            if (GlobalConst.IsGetFactoryProduceTimeGDS.Contains(strPrinterName))
            {
                // The stored value must be exactly 8 characters in yyyyMMdd form. A wrong length
                // gives the error text, and 8 characters that are not a valid date make ParseExact
                // throw.
                strDT = this.P_GDS.GetVal(PrinterGDS.PARA_factory_produce_time);
                if (strDT.Length == 8)
                {
                    return DateTime.ParseExact(strDT, "yyyyMMdd", CultureInfo.InvariantCulture).ToString("yyyy-MM-dd");
                }

                return MyResources.ReciveDataError;
            }
            // NOTE:获取序列号
            else if (GlobalConst.IsGDS.Contains(this.strPrinterName))
            {
                strRecive = this.P_GDS.GetVal(PrinterGDS.PARA_serial_no);
            }
            else
            {
                // Non-GDS models ask for the ID/SN string through the printer and strip NUL
                // characters before the length check.
                strRecive = printer.GetPrinterAnyInfo(Command.String_IDSN).Replace("\0", "");
            }

            int minLength = 8;
            // Fewer than 8 characters cannot supply the fields below, so the error text is
            // returned without parsing.
            if (strRecive.Length < minLength)
            {
                return MyResources.ReciveDataError;
            }

            if (GlobalConst.DeliPrinter_Date.Contains(strPrinterName))
            {
                // Each two-digit field has 40 subtracted, so a month field of 43 becomes "3".
                strYear = "20" + (int.Parse(strRecive.Substring(0, 2)) - 40).ToString();
                strMon = (int.Parse(strRecive.Substring(2, 2)) - 40).ToString();
            }
            else
            {
                // Keeps only the last 7 characters. The first of them is the year digit, and the
                // next two are the week number.
                strRecive = strRecive.Substring(strRecive.Length - 7);
                strWeek = strRecive.Substring(1, 2);
                // Takes the first three digits of the current year and appends the year digit from
                // the serial.
                strYear = DateTime.Now.Year.ToString().Substring(0, 3) + strRecive.Substring(0, 1);
            }

            // NOTE:日期计算转换
            // 得到年 周数转换
            DateTime dtprod;

            if (GlobalConst.DeliPrinter_Date.Contains(strPrinterName))
            {
                // Builds the first day of the decoded month; DateTime.Parse is culture-sensitive,
                // so it uses the thread's current culture.
                dtprod = DateTime.Parse(strYear + "-" + strMon + "-01");
            }
            else
            {
                // Week 1 is returned as January 1 without going back to a Monday.
                if (int.Parse(strWeek) == 1)
                {
                    return strYear + "-01-01";
                }
                // Moves forward whole weeks from January 1: week 3 adds 14 days.
                dtprod = DateTime.Parse(strYear + "-01-01").AddDays((int.Parse(strWeek) - 1) * 7);
                string dayName = dtprod.DayOfWeek.ToString();
                int daysSinceMonday = 0;
                // DayOfWeek.ToString() returns the English enum names in every culture, so these
                // cases match under the Chinese UI as well.
                switch (dayName)
                {
                    case "Monday":
                        daysSinceMonday = 0;
                        break;
                    case "Tuesday":
                        daysSinceMonday = 1;
                        break;
                    case "Wednesday":
                        daysSinceMonday = 2;
                        break;
                    case "Thursday":
                        daysSinceMonday = 3;
                        break;
                    case "Friday":
                        daysSinceMonday = 4;
                        break;
                    case "Saturday":
                        daysSinceMonday = 5;
                        break;
                    case "Sunday":
                        daysSinceMonday = 6;
                        break;
                }
                // Steps back to the Monday of that week; for example, if the shifted date is a
                // Thursday, 3 days are subtracted. This can land in the previous year when week 2
                // starts early.
                dtprod = dtprod.AddDays(-daysSinceMonday);
            }
            return dtprod.ToString("yyyy-MM-dd");

        }
        /// <summary>
        /// Places a button in the next free slot and advances the counter. Slots fill left then
        /// right: slot 0 is Left 18, Top 17; slot 1 is Left 225, Top 17; slot 2 is Left 18, Top 74.
        /// </summary>
        private void SetBtnPosi(Button btnTemp)
        {
            // Integer division pairs the slots: slots 2 and 3 both give row 1, that is 17 + 57 =
            // 74.
            btnTemp.Top = intTop + intBtnSettingIdx / 2 * intBtnHight;

            if (intBtnSettingIdx % 2 == 0)
            {
                btnTemp.Left = intLeft;
            }
            else
            {
                btnTemp.Left = intTwoLeft;
            }
            // Hidden buttons never reach this method, so they take no slot.
            intBtnSettingIdx++;
        }

        /// <summary>
        /// Decides which settings buttons show for the selected model and packs the visible ones
        /// into the grid in this fixed order. Some lists name the models that show a button; the
        /// lists with N in their name name the models that hide it.
        /// </summary>
        private void CheckButtonRightsByPrinterType()
        {
            // Recomputes the wrapped name from the list text, so this method works even when
            // called before PrinterListChanged has stored it.
            strPrinterName = "," + ucPrinterListWithConfigure1.lstPrinter.Text.Split('|')[0].Trim() + ",";
            // Resetting the counter first makes layout restart at slot 0 on every call; skipping
            // it would push buttons further down each time the selection changes.
            intBtnSettingIdx = 0;
            if (!GlobalConst.HLP_NIsbtnParameterSetting.Contains(strPrinterName))
            {
                btnParameterSetting.Visible = true;
                SetBtnPosi(btnParameterSetting);
            }
            else
            {
                btnParameterSetting.Visible = false;
            }

            if (!GlobalConst.HLP_NIsbtnPrintConfigInfo.Contains(strPrinterName))
            {
                btnPrintConfigInfo.Visible = true;
                SetBtnPosi(btnPrintConfigInfo);
            }
            else
            {
                btnPrintConfigInfo.Visible = false;
            }

            if (GlobalConst.HLP_IsbtnTempletManage.Contains(strPrinterName))
            {
                btnTempletManage.Visible = true;
                SetBtnPosi(btnTempletManage);
            }
            else
            {
                btnTempletManage.Visible = false;
            }

            if (!GlobalConst.HLP_NIsbtnStartLearn.Contains(strPrinterName))
            {
                this.btnStartLearn.Visible = true;
                SetBtnPosi(btnStartLearn);
            }
            else
            {
                this.btnStartLearn.Visible = false;
            }

            if (GlobalConst.IsBtnLabelPosition.Contains(strPrinterName))
            {
                this.btnLabelPosition.Visible = true;
                SetBtnPosi(this.btnLabelPosition);
            }
            else
            {
                this.btnLabelPosition.Visible = false;
            }

            // If the model is not excluded but the program is neither factory nor dealer,
            // visibility is left as FormFunctionTest_Load set it, and no slot is taken.
            if (!GlobalConst.HLP_NIsbtnIDSN.Contains(strPrinterName))
            {
                if (Program.ProgramType == "-Factory" || Program.ProgramType == "-Dealer")
                {
                    btnIDSN.Visible = true;
                    SetBtnPosi(btnIDSN);
                }
            }
            else
            {
                btnIDSN.Visible = false;
            }
            if (!GlobalConst.HLP_NIsbtnPrintText.Contains(strPrinterName))
            {
                btnPrintText.Visible = true;
                SetBtnPosi(btnPrintText);
            }
            else
            {
                btnPrintText.Visible = false;
            }

            if (!GlobalConst.HLP_NIsbtnCLSLearnFlag.Contains(strPrinterName))
            {
                // Like IDSN, the button shows only in factory or dealer builds.
                if (Program.ProgramType == "-Factory" || Program.ProgramType == "-Dealer")
                {
                    btnCLSLearnFlag.Visible = true;
                    SetBtnPosi(btnCLSLearnFlag);
                }
            }
            else
            {
                btnCLSLearnFlag.Visible = false;
            }

            if (GlobalConst.HLP_IsbtnBlockPrint.Contains(strPrinterName))
            {
                btnBlockPrint.Visible = true;
                SetBtnPosi(btnBlockPrint);
            }
            else
            {
                btnBlockPrint.Visible = false;
            }

            // Membership in GlobalConst.a1 is the only test for this button.
            if (GlobalConst.a1.Contains(strPrinterName))
            {
                btnRestoreKey.Visible = true;
                SetBtnPosi(btnRestoreKey);
            }
            else
            {
                btnRestoreKey.Visible = false;
            }

            // Checked last, so this button always takes the slot after every other visible one.
            if (!GlobalConst.HLP_NIsbtnFactorySetting.Contains(strPrinterName))
            {
                this.btnFactorySetting.Visible = true;
                SetBtnPosi(this.btnFactorySetting);
            }
            else
            {
                this.btnFactorySetting.Visible = false;
            }
        }

        /// <summary>
        /// Set in FormFunctionTest_Load only when a matching process was killed, so FormClosed
        /// starts the server again only in that case.
        /// </summary>
        private bool _serverKilled = false;

        /// <summary>
        /// Restarts the server only if this form killed it. The program path comes from a value
        /// under the machine-wide Run key, and nothing is done when the key, the value or the file
        /// is missing.
        /// </summary>
        private void FormFunctionTest_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_serverKilled)
            {
                RegistryKey key = Registry.LocalMachine;
                RegistryKey runKey = key.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run");
                if (runKey != null)
                {
                    string path = runKey.GetValue("HPRTYDYZSServer") as string;
                    // File.Exists returns false for a null path, which covers a missing or
                    // non-string Run value.
                    if (File.Exists(path))
                    {
                        // Keeps only the directory of the Run entry, with a trailing backslash, as
                        // the working directory for the launch.
                        path = Path.GetDirectoryName(path) + @"\";
                        // Launches the server by name with the Open verb, using that directory as
                        // the working directory, and show command 0 hides the window. The return
                        // value is not checked.
                        ShellExecute(IntPtr.Zero, new StringBuilder("Open"), new StringBuilder("DALNERIXServer"), new StringBuilder(""),
                            new StringBuilder(path), 0);
                    }
                }
            }
        }
    }
}
