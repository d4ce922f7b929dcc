using System.Windows.Forms;

namespace BRITETO.Printer
{
    public partial class GlobalConst
    {
        /// <summary>
        /// These values are static fields, not constants or readonly members, so despite the class
        /// name any code can reassign them at any time, and readers see whatever was written last.
        /// Static bools start as false, so the factory, test and logging switches stay off until
        /// something sets them.
        /// </summary>
        public static bool IsFactory;
        public static bool IsDQA;
        public static bool IsWriteLog;
        public static bool Isi9Cut;
        public static bool Idlft;

        /// <summary>
        /// This is null until assigned. Passing null to the CultureInfo constructor throws
        /// ArgumentNullException, so any use before it is set has to deal with null first.
        /// </summary>
        public static string CurCulture;

        public static bool hased;

        /// <summary>
        /// Like every string field in this class, this is null until assigned, so code that reads
        /// it before setup has to allow for null.
        /// </summary>
        public static string Briteto_Printer1400;
        public static string Briteto_LORVITEC_i8;
        public static string Briteto_R9;
        public static string Briteto_TP80BE__QUADETEC;

        /// <summary>
        /// From here on the fields are plain strings, not collections, so a model belongs to a
        /// group only through the text its string holds. Each one is null until something assigns
        /// it, and calling an instance method such as Contains on a null string throws
        /// NullReferenceException. If membership is tested with a plain substring search, a short
        /// model name also matches any longer name that contains it. A new model whose name extends
        /// an existing one could then pick up that group's tests and settings.
        /// </summary>
        public static string AllPrinter;
        public static string Use58mm;
        public static string PPTII_ADownloadWebPageDelay;
        public static string PPTII_ADownloadFontsDelay;
        /// <summary>
        /// The 512 is part of the field's name only. The field is a string like its neighbours and
        /// holds no number.
        /// </summary>
        public static string DFUPacketSize512;
        public static string PPTII_A_Series;
        /// <summary>
        /// The same applies here: the size appears only in the name, and the string itself stores
        /// no packet length.
        /// </summary>
        public static string OnePackegIs4096;
        public static string UserFontOnePackegIs1024;
        public static string OnePackegIs1024;
        public static string DownOpenStatus;
        public static string HaveCuter;
        public static string CheckProtocol;
        public static string FTN_N_CheckProtocol_Type1;
        public static string HLP_SmallLabel;
        public static string LPG4_OnlyUSB;
        public static string DPI300;
        /// <summary>
        /// Nothing in these declarations keeps a model out of more than one speed group. If a model
        /// is listed twice, which group takes effect depends on the order in which the reading code
        /// checks the groups.
        /// </summary>
        public static string IPS3;
        public static string IPS4;
        public static string IPS5;
        public static string IPS6;
        public static string IPS7;
        public static string IPS8;
        public static string IPS9;
        public static string IPS10;
        /// <summary>
        /// The same holds for paper widths. A model can appear under more than one width, and
        /// nothing here prevents it.
        /// </summary>
        public static string PaperWidth56;
        public static string PaperWidth80;
        public static string PaperWidth108;
        public static string VersionLength4;
        public static string HLP106B_ParameterSetting;
        public static string HLP106B_ParameterSetting_NoEthernet;
        public static string EII_ParameterSetting;
        public static string E200_ParameterSetting;
        public static string SM_L300_ParameterSetting;
        public static string SMP_M240L_ParameterSetting;
        public static string N41_ParameterSetting;
        public static string KM218BT_ParameterSetting;
        public static string R42_ParameterSetting;
        public static string R42P_ParameterSetting;
        public static string LPG4_ParameterSetting;
        public static string LPG4_NoEthernet_ParameterSetting;
        public static string LPG4_NoEthernet;
        public static string LPG4_NoHot;
        public static string KM108_ParameterSetting;
        public static string KM108_HasBT;
        public static string UseSeagullDriver;
        public static string COASTLINE_ParameterSetting;
        public static string HLP106B_SF_ParameterSetting;
        public static string HLP106S_UE_ParameterSetting;
        public static string A300_ParameterSetting;
        public static string M601_ParameterSetting;
        public static string T300_ParameterSetting;
        public static string T300PRO_ParameterSetting;
        public static string TP80BE_EthernetSetting;
        public static string MPT8_ParameterSetting;
        public static string MPT8C_ParameterSetting;
        public static string MPS3_ParameterSetting;
        public static string HT_ParameterSetting;
        public static string HT_NOTBLE_ParameterSetting;
        public static string SetCutterMode;
        public static string HD100_ParameterSetting;
        public static string HD100_ParameterSetting_HD2000;
        public static string HD_ParameterSetting;
        public static string DL_801_ParameterSetting;
        public static string TP80BE_ParameterSetting;
        public static string TP585_ParameterSetting;
        public static string FTN_ParameterSetting_LORVITEC_i8;
        public static string FTN_ParameterSetting_PM382_K;
        public static string DL_581_ParameterSetting;
        public static string DL_888CParameterSetting;
        public static string HD5880_ParameterSetting;
        public static string Printer1400_ParameterSetting;
        public static string BTNameWithMAC;
        public static string TP80_ParameterSetting;
        public static string TP80CC_ParameterSetting;
        public static string TP80TakePaperUseGDS;
        public static string Font_Web;
        public static string HS_B_ParameterSetting;
        public static string HS_B_381_ParameterSetting;
        public static string D21_ParameterSetting;
        public static string DL886_ParameterSetting;
        public static string BoardDesi;
        public static string JamesB;
        public static string BangDesi;
        public static string DL886W_ParameterSetting;
        public static string FJ_ParameterSetting;
        public static string Dorvanex_ParameterSetting;
        public static string PPTII_A_COM_ParameterSetting;
        public static string HC_L388_ParameterSetting;
        public static string OS486_ParameterSetting;
        public static string WT567_ParameterSetting;
        public static string PT566_ParameterSetting;
        public static string TP808i_ParameterSetting;
        public static string HLP106_Serial;
        public static string HLP106B_Serial;
        public static string SetJianRongESC;
        public static string StarProtocol;
        public static string PPTII_Serial;
        public static string LPQ_Serial;
        public static string TP_Serial;
        public static string TP_Serial_No805L;
        public static string TP582_Serial;
        public static string TP582G_Serial;
        public static string TP80B_Serial;
        public static string KP806_Serial;
        public static string YivMox2;
        public static string YivDFUMox2;
        public static string HaveFunSee;
        public static string KP806PLUS_Serial;
        public static string TP801_Serial;
        public static string TP803_Serial;
        public static string TP805_Serial;
        public static string TP805L_Serial;
        public static string TP806_Serial;
        public static string TP808_Serial;
        public static string SetSensorFeed;
        public static string TP809_Serial;
        public static string PPD_Serial;
        public static string NoWithAir;
        public static string CheckNewCMD_TP805;
        public static string CheckNewCMD_TP806;
        public static string CodepageUseNewCMD;
        public static string HM_T300Pro;
        public static string Black_BackFeed10mm;
        public static string MLP2_Serial;
        public static string LPT_Read_Support_Series;
        public static string HaveRibbon;
        public static string MPT8_Serial;
        public static string MT800_Serial;
        public static string MPT_II_Serial;
        public static string MPT_II_LV_Serial;
        public static string R42_KM200_Serial;
        public static string PPD3_Serial;
        public static string PT561_Serial;
        public static string SM_S;
        public static string Deli_POS;
        public static string PAT_POS;
        public static string OA6Cut;
        public static string AnQing;
        public static string E200_Serial;
        public static string E300_Serial;
        public static string CodeTableOneType;
        public static string MPT_III_Status;
        public static string NoABICOMP;
        public static string HTHD_Serial;
        /// <summary>
        /// The image space and size figures appear only in these names. Each field is a string, so
        /// no byte count or dimension is stored here.
        /// </summary>
        public static string totalImageSpace256;
        public static string totalImageSpace512;
        public static string ImageWidthGet;
        public static string ImageWidth384;
        public static string ImageWidth576;
        public static string ImageHeight384;
        public static string ImageSize35KB;
        public static string ImageSize40KB;
        public static string ImageSize120KB;
        public static string ImageSize512KB;
        public static string ImageTotalSize256;
        public static string ImageTotalSize512;
        public static string DeliLabelPrinter;
        public static string DeliPrinter_Date;
        public static string NIsAutoReturnStatus;
        public static string NIsHaveConnectTestPrinterList;
        public static string ConnectTestCMD10_04;
        public static string PSHLP106;
        public static string NIsbtnManageImage;
        public static string NIsbtnDownloadImageFMode;
        public static string IsbtnDownloadImageFModeWhenIsFactory;
        public static string NIsbtnFontDownload;
        public static string COMDownloadFontOnly115200;
        public static string IsbtnFontDownload_COMNot;
        public static string IsbtnFontDownloadWhenIsFactory;
        public static string IsbtnFontDownload_Vector;
        public static string IsbtnFontDownload_50ms_Delay;
        public static string NIsbtnCodePageSetting;
        public static string IsbtnCodePageSettingA;
        public static string IsbtnCodePageSetting_Read;
        public static string IsbtnParameterSetting;
        public static string CommandTestQueryBuffSize;
        public static string HLP_NIsbtnParameterSetting;
        public static string HLP_NIsbtnPrintConfigInfo;
        public static string HLP_NIsbtnFactorySetting;
        public static string HLP_IsbtnTempletManage;
        public static string HLP_NIsbtnStartLearn;
        public static string HLP_IsbtnBlockPrint;
        public static string HLP_NIsbtnIDSN;
        public static string HLP_NIsbtnPrintText;
        public static string HLP_NIsbtnCLSLearnFlag;
        public static string HLP_NIsGetPrinterDriverVersion;
        public static string NIsbtnDFU;
        public static string a1;
        public static string NoAnyTest;
        public static string IsbtnBarcodeTest;
        public static string BarcodeTestDelay2Second;
        public static string IsbtnCharacterTest;
        public static string CharacterTestDelay3Second;
        public static string IsbtnBlockPrint;
        public static string IsbtnBlockPrint_NoFactory;
        public static string IsbtnBlockPrint_1278;
        public static string FTN_BlockPrint_CmdType01;
        public static string OIsbtnBlockPrint;
        public static string BlockPrintDelay2Second;
        public static string IsbtnPrintConfigInfo;
        public static string FTN_IsbtnPrintConfigInfo_Type01;
        public static string PrintConfigInfoDelay3Second;
        public static string MPTPrintConfigInfo;
        public static string CBVVPrintBC;
        public static string IsbtnCutPaper10Times;
        public static string IsbtnHalfCutTest;
        public static string IsbtnFullCutTest;
        public static string CutterTestDelay10Second;
        public static string NIsbtnMonyBoxTest1;
        public static string NIsbtnMonyBoxTest2;
        public static string IsbtnMoneyBoxTest;
        public static string PATMoneyBoxTest;
        public static string IsbtnCodePageTest;
        public static string CodePageTestDelay9Second;
        public static string CodepageSave;
        public static string NIsbtnPrinterStatus;
        public static string HTHDPrinterStatus;
        public static string PPTIIPrinterStatus;
        public static string NIsbtnPrintText;
        public static string Isbtn2DCodeTest;
        public static string FTN_N_Isbtn2DCodeTest;
        public static string IsbtnPrintConfigCKSum;
        public static string IsbtnPrintReceipt;
        public static string IsbtnRFIDTest;
        public static string IsbtnCP723;
        public static string IsbtnGCDS;
        public static string PATGetMaintenData;
        public static string IsbtnFontTest;
        public static string IsbtnPrintSample;
        public static string IsbtnFWBOPWTest;
        public static string IsGetFactoryProduceTimeGDS;
        public static string IsbtnFlashTest;
        public static string IsbtnAudioTest;
        public static string IsbtnLEDTest;
        public static string IsbtnBuzzerWTest;
        public static string IsbtnScannerTest;
        public static string IsbtnSensorTest;
        public static string IsbtnScanTest;
        public static string NoAnySet;
        public static string IsbtnSetingAD;
        public static string IsbtnSetingAD_NoPaperNearEnd;
        public static string IsbtnSetingAD_NewBuzzerVolume;
        public static string IsbtnSetingAD_ReadBuzzerVolume;
        public static string IsbtnSetingAD_OldCMD;
        public static string IsbtnSetingAD_BeepUseGDS;
        public static string IsbtnSetingAD_NearendGDS;
        public static string IsbtnSetingAD_NoAD;
        public static string IsbtnSetingAD_NoExBeep;
        public static string NIsbtnHardwareInfo;
        public static string FTN_IsbtnHardwareInfo_NotFactory;
        public static string NIsButtonIDSN;
        public static string NIsbtnIDSN;
        public static string FTN_IsbtnIDSN_WhenFactory;
        public static string IsbtnRFID;
        public static string TP808SetLanguage;
        public static string IsbtnDLEV;
        public static string IsbtnSellPrint;
        public static string IsbtnSellPrint_KeyCMD;
        public static string IsbtnSellPrint_NoTop;
        public static string FTN_VerticalSpacingSaving_Type1;
        public static string FTN_SellPrint_Save_Type1;
        public static string IsbtnLabelStyleSetting;
        public static string TPSettingNoCrean;
        public static string IsbtnDIPSetting;
        public static string DIPNoBlackMark;
        public static string IsbtnSetPaperWidth;
        public static string IsbtnEthernetSetting;
        public static string IsbtnStartLearn;
        public static string IsbtnStartLearn_1202;
        public static string FTN_IsbtnStartLearn_N31;
        public static string IsbtnCLSLearnFlag;
        public static string ParameterSettingTP80AB;
        public static string ParameterSettingTP80A;
        public static string IsbtnMaintenanceCounter;
        public static string IsbtnMaintenanceCounter_Type1;
        public static string FTN_PrinterSN_Type1;
        public static string IsbtnClearMaintenanceCounter;
        public static string HM_E_LanguagePosi;
        public static string IsGDS;
        public static string KeyCMD;
        public static string WPSN1;
        public static string IsbtnDownloadWebPage;
        public static string ParameteSett_EW300B;
        public static string ParameteSett_N31;
        public static string ParameteSett_N31BT;
        public static string ParameteSett_Q21;
        public static string ParameteSett_Q21_WithBT;
        public static string ParameteSett_Q21_WithProtocol;
        public static string IsbtnUSBSetting;
        public static string IsUSBSetRead372000;
        public static string DLPage1Type;
        public static string DLPage808Type;
        public static string IsbtnSetManufactureID;
        public static string IsbtnBlackMarkSetting;
        public static string NewBlackMarkSetting;
        public static string IsbtnBlackMarkSettingNoRestar;
        public static string IsbtnBlackMarkSetting_808i;
        public static string DIP_OnlyEther;
        public static string IsbtnFactorySetting;
        public static string IsbtnFactorySetting_NoFact;
        public static string IsbtnFactorySetting_1265;
        public static string IsbtnSetSecretKey;
        public static string PrintOrderSet;
        public static string IsbtnSetManufactureDate;
        public static string IsbtnU;
        public static string IsbtnStandby;
        public static string RestoreFacNoMsg;
        public static string IsbtnTempletManage;
        public static string IsbtnPrintBTName;
        public static string IsbtnChangeTO;
        public static string RetImageSpaceByCMD;
        public static string IsbtnDLDefaultPrint;
        public static string IsbtnGeneralDL;
        public static string IsbtnMPT725ParaSet;
        public static string IsbtnSetTPBT;
        public static string DuteTrainA300S;
        public static string IsbtnSetEthernetMAC;
        public static string IsbtnCheckCRC;
        public static string IsbtnHeadLength;
        public static string IsbtnHeadLength_mm;
        public static string IsbtnHeadLength_GDS;
        public static string IsbtnTP_Wifi_Set;
        public static string IsMobile_Wifi_Set;
        public static string FTN_AdvancedS_WifiType1;
        public static string Is808i_Wifi_Set;
        public static string IsbtnOpenUSB;
        public static string IsbtnFrontLearn;
        public static string IsbtnSetSit;
        public static string IsbtnClearDataWhenError;
        public static string IsbtnSelectProgramLanguage;
        public static string ibCDP;
        public static string IsbtnOnly80;
        public static string FTN_cmbPaperWidthType1;
        public static string ibPCCC;
        public static string IsOnlyCover;
        public static string IsOnlyFullCover;
        public static string IsbtnSDPH;
        public static string IsbtnSDPH_UseGDS;
        public static string IsbtnDevicePara;
        public static string IsbtnAraric;
        public static string PairBarCodeMid;
        public static string SetChineseMode;
        public static string IsbtnSetLanguageMode;
        public static string IsbtnChangeHead;
        public static string IsbtnBRPrinterSetting;
        public static string IsbtnDomainSetting;
        public static string D31SBuyCarden;
        public static string D31SBuyCarden_D31XCMD;
        public static string IsbtnSetPrintDirection;
        public static string IsbtnDFUByBT;
        public static string IsbtnDFUByBT_L200Ver;
        public static string IsbtnSetLineDot;
        public static string IsbtnSetBTMAC;
        public static string IsbtnSetBTMACUseGDS;
        public static string IsbtnSetBTFunction;
        public static string IsbtnSetBTFunctionUseGDS;
        public static string IsbtnSetBTFunctionRS;
        public static string IsbtnSetBTFunctionSave;
        public static string FrontLearn_N31;
        public static string IsbtnSetBTFunction_Q21BT;
        public static string FTN_AdvancedS_BtType1;
        public static string IsbtnSetBTFunction_N31;
        public static string NIsbtnSetBT_MultiLink;
        public static string IsbtnBTWifiSwitch;
        public static string SPL900_ParaSetting;
        public static string GetVal100ms;
        public static string GetVal200ms;
        public static string IsbtnSetArabic;
        public static string IsbtnSetPrintSpeed;
        public static string IsbtnRewindBeforeCut;
        public static string IsbtnCloudServicesSetting;
        public static string Isbtn4GSwitch;
        public static string IsbtnFormatFilesSystem;
        public static string IsbtnQueryRibbon;
        /// <summary>
        /// This is null until assigned. Code that formats or compares it has to handle null before
        /// it has been set.
        /// </summary>
        public static string BTMACAddress;
        public static string LockPrinterName;
        public static string IsProgramType;
        public static string PPTII_IDSN;
        public static string IsbtnDLUserFile;
        public static string IsbtnFileManage;
        public static string IsbtnVectorFonts;
        public static string IsbtnWriteMachineCode;
        public static string MPT725CutCMD;
        public static string CutCMD_TP808;
        public static string CutCMD_MPT725;
        public static string CutCMD_K144HSO;
        public static string HaveTwoProtocol;
        public static string TSPL_DFU_Command;
        public static string TSPL_GetJourney_Command;
        public static string TSPL_GetVersion_Command;
        /// <summary>
        /// A model that speaks more than one protocol can sit in several of these lists at once.
        /// Nothing in these declarations ties these lists to the HaveTwoProtocol group.
        /// </summary>
        public static string ESC_PrinterList;
        public static string TSPL_PrinterList;
        public static string CPCL_PrinterList;
        public static string ZPL_PrinterList;
        public static string HaveEPL_PrinterList;
        public static string GDSGetProtocol;
        public static string CapPDF417;
        public static string NCapQRCode;
        public static string DFU_Command;
        public static string DFU_Command_NoCall;
        public static string DFU_HT100Mode;
        public static string DFU_YModem;
        public static string DFU_YModemUSB;
        public static string DFU_YModemUSB_TSPL;
        public static string DFU_YModemCOM;
        public static string FTN_DFU_Type1_DfuFile;
        public static string DFU_MPT725;
        public static string DFU_R42P;
        public static string Setting_PrintSpeed;
        public static string FTN_Factory_default_Type1;
        public static string FTN_Factory_default_Type2;
        public static string FTN_RestoreFactorySet_Type1;
        public static string FTN_RestoreFactorySet_Visible;
        public static string FTN_FeedAfterLocation_Type1;
        public static string FTN_USBSet_Type1;
        public static string FTN_Handshaking_Type1;
        public static string FTN_N_Set_LORVITEC_i8;
        public static string PrintTextByZPL;
        public static string PrintCnTextByZPL;
        public static string PrintText_T300PRO;
        public static string FTN_N_UsbAuto_Printer1400;
        public static string FTN_SetingADTipType1;
        public static string BlockPrint_T300PRO;
        public static string SelfTest_T300PRO;
        public static string SetBTFunction_T300PRO;
        public static string SetBTParam_T300PRO;
        public static string SetParam_Level;
        public static string PrintSelf_N31;
        public static string LoadIdsn_N31;
        public static string CheckIdsn_N31;
        public static string FTN_N_FDFUUpdata_Comm_PM281_K;
        public static string FTN_DownloadFonts_Comm_PM281_K;
        public static string FontDownload_T300PRO;
        public static string FontPrint_T300PRO;
        public static string WifiSet_TP808;
        public static string SetBT_TP585;
        public static string PrintText_TP585;
        public static string FTN_PrintText_TP80BE;
        public static string FTN_PrintText_N31BT;
        public static string FlowControl_TP585;
        public static string NotUpdateByCom;
        public static string NoPaperNearEnd_TP585i;
        public static string FactoryUnlock_N31BT;
        public static string PrintSpeed_TP585i;
        public static string ParameterSetting_X3;
        public static string SelfPrint_X3;
        public static string LabelPosition_X3;
        public static string RestoreFactory_X3;
        public static string NoPrintInfoPage_FunctionSimple;
        public static string ShowLogo_KM;
        public static string PrintMileage_N31;
        public static string IsBtnLabelPosition;
        public static string ParameterSetting_X1;
        public static string SelfPrint_X1;
        public static string RestoreFactory_X1;
        public static string UpdateFirmware_X1;
        public static string FTN_SelectProgramLanguage_HM_E300;
        public static string UpdateFirmwareDfuBin;
        public static string IsBtnRfidTest;
        public static string RestoreRestartTip;
    }
}
