/*
 * Numbers every message exchanged between pages and the window; senders and OnMessage switches
 * compare these values, not names. Members without a value count upward from zero in declaration
 * order. Each older name is an alias set to a newer member's value, so a message sent or
 * subscribed under either name matches the other.
 */
namespace ZwAuthBase
{
    /// <summary>
    /// 消息标识。退回、修复页面沿用旧名称的消息与窗口处理的新名称取同一值，
    /// 两种名称都能到达窗口
    /// </summary>
    public enum MsgType
    {
        #region 通用
        /// <summary>
        /// Counting starts here at 0, so ID_WindowOpened is 0 and Hard_NotNetWorkAuth is 5.
        /// </summary>
        ID_WindowOpened,
        SETFONT,
        Soft_NetWorkAuth,
        Soft_NotNetWorkAuth,
        Hard_NetWorkAuth,
        Hard_NotNetWorkAuth,
        #endregion

        #region 页面到窗口
        /// <summary>
        /// This block runs from 6 to 44; e.g. PageToWpf_EnquireNettyPath is 15.
        /// </summary>
        PageToWpf_Active_Frame,
        PageToWpf_ActiveFrame_Page3,
        PageToWpf_ActiveFulfillmtId,
        PageToWpf_CompletePath,
        PageToWpf_DisplayLicenceServer,
        PageToWpf_EnquireAuthedType,
        PageToWpf_EnquireNetPort,
        PageToWpf_EnquireNetPortAndFlagBack,
        PageToWpf_EnquireNetty,
        PageToWpf_EnquireNettyPath,
        PageToWpf_EnquireProductVersion,
        PageToWpf_EnquireUsbkeyEdition,
        PageToWpf_EnquireUsbkeyFulfillmtIdInfo,
        PageToWpf_Exit,
        PageToWpf_ExitFulfillmtIdAndLicserver,
        PageToWpf_ExitRspPath,
        PageToWpf_LicserverAndPort,
        PageToWpf_NettyPath,
        PageToWpf_OfflineActiveFulfillmtId,
        PageToWpf_OfflineHelpClick,
        PageToWpf_OfflineLicFulfillmtId,
        PageToWpf_OfflineSubscriptFulfillmtId,
        PageToWpf_OnLineHelpClick,
        PageToWpf_OnOnlineHelpClick,
        PageToWpf_PAGE1_BACK,
        PageToWpf_PAGE4_BACK,
        PageToWpf_PageMSGBAK,
        PageToWpf_RegKeyMSGBAK,
        PageToWpf_RegKeyRegCode,
        PageToWpf_RenewTrialId,
        PageToWpf_RepairLicense,
        PageToWpf_RepairSuccess,
        PageToWpf_ReturnAppExitCode,
        PageToWpf_RspFilename,
        PageToWpf_TryOfflineComplete,
        PageToWpf_TryOfflineFulfillmtIdAndLicserver,
        PageToWpf_TryReonelineShortCodeAndLicserver,
        PageToWpf_UsbkeyFulfillmtId,
        PageToWpf_UsbkeyFulfillmtIdInfo,
        #endregion

        #region 窗口到页面
        /// <summary>
        /// Values continue at 45, so WpfToPage_NettyPath is 54.
        /// </summary>
        WapToPage_PAGE4_SHORTCODE,
        WapToPage_RegKeyInputRegCode,
        WpfToPage_AuthedType,
        WpfToPage_ClickReturn,
        WpfToPage_EnquireNetPortAndFlagBack,
        WpfToPage_Exit,
        WpfToPage_FilePath,
        WpfToPage_NetPort,
        WpfToPage_Netty,
        WpfToPage_NettyPath,
        WpfToPage_ProductVersion,
        WpfToPage_ResultProcess1,
        WpfToPage_ResultProcess2,
        WpfToPage_ResultProcess3,
        WpfToPage_ReturnLocalLic,
        WpfToPage_UsbkeyEdition,
        WpfToPage_UsbkeyFulfillmtIdInfo,
        WpfToPage_UsbkeyProductId,
        #endregion

        #region 退回、修复页面的请求
        /// <summary>
        /// These take 63 to 72 and have no aliases.
        /// </summary>
        IDLM_RETURNFROMSERVER,
        IDLM_SAVEREQUEST,
        IDLM_SHORT_RETURNREQUEST,
        IDLM_SHORT_RETURNCODE,
        IDP_BORROWRETURNRESULT,
        ID_Create_RepairRequest,
        ID_Load_RepairResponse,
        ID_Load_Repair_Short_Code,
        ID_Generate_BorrowLicense,
        ID_LockAndSaveAuth,
        #endregion

        #region 旧名称
        /// <summary>
        /// Aliases name existing members rather than numbers, so they follow when values shift.
        /// Inserting a member in an earlier block renumbers everything after it, including these.
        /// </summary>
        IDLM_FULFILLMENTID_LICSERVERIPPORT = PageToWpf_EnquireNettyPath,
        ID_Notify_LicenseServer = PageToWpf_EnquireNettyPath,
        /// <summary>
        /// Because an alias shares its value, Enum.ToString on such a value may print either name;
        /// the tests log numbers for that reason.
        /// </summary>
        IDP_FULFILLMENTID_LICSERVERIPPORT_RETURN = WpfToPage_NettyPath,
        ID_GetLicenseServer_Done = WpfToPage_NettyPath,
        IDLM_STARTGETNUMBERS = PageToWpf_EnquireProductVersion,
        ID_Notify_SN = PageToWpf_EnquireProductVersion,
        IDP_ENTITLEMENTID_LICSERVERIP_RETURN = WpfToPage_ProductVersion,
        ID_GetSN_Done = WpfToPage_ProductVersion,
        IDLM_RETURNREQFILE = PageToWpf_EnquireNetPortAndFlagBack,
        IDP_FULFILLMENTID_LICSERVERIP_RETURN = WpfToPage_EnquireNetPortAndFlagBack,
        ID_Note_Page_Repair = PageToWpf_EnquireNetPort,
        ID_Get_ExpireType_Done = WpfToPage_NetPort,
        IDLM_READRESPONSE = PageToWpf_ExitRspPath,
        IDLM_BORROWRETURN = PageToWpf_ExitFulfillmtIdAndLicserver,
        IDP_SERVICERETURNCODERESULT = WpfToPage_ResultProcess2,
        ID_Repair_Result = WpfToPage_ResultProcess3,
        IDP_REQUESTCODEFILE_RELATE = WpfToPage_FilePath,
        ID_SaveOAF_Done = WpfToPage_FilePath,
        IDP_SHORTRETURN = WapToPage_PAGE4_SHORTCODE,
        ID_Generate_Repair_Short_Code = WapToPage_PAGE4_SHORTCODE,
        /// <summary>
        /// Both exit aliases resolve to WpfToPage_Exit, which ActivationPage subscribes to, so
        /// either name triggers its unsubscribe.
        /// </summary>
        IDP_DESTROY = WpfToPage_Exit,
        ID_WizardQuit = WpfToPage_Exit,
        IDLM_SWITCHTORES = WpfToPage_ClickReturn,
        ID_WizardForward = WpfToPage_ClickReturn,
        #endregion
    }
}
