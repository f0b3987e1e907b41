namespace ZwActivation.Properties {
    /// <summary>
    ///   一個強類型的資源類別，用以查詢當地語系化的字串等等。
    /// </summary>
    // 這個類別是利用類似 StronglyTypedResourceBuilder
    // 的工具，配合著 ResGen 或 Visual Studio 這類工具自動產生的。
    // 若要加入或移除成員，請編輯您的 .ResX 檔，然後重新執行 ResGen
    // (利用 /str 選項)，或重建您的 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ZwAuthResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ZwAuthResources() {
        }
        
        /// <summary>
        ///   傳回這個類別使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ZwActivation.Properties.ZwAuthResources", typeof(ZwAuthResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對象是所有
        ///   使用此強類型資源類別的資源查閱。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ID_ActFin_tb_licinfo {
            get {
                return ResourceManager.GetString("ID_ActFin_tb_licinfo", resourceCulture);
            }
        }
        
        public static string ID_ActFin_tb_product {
            get {
                return ResourceManager.GetString("ID_ActFin_tb_product", resourceCulture);
            }
        }
        
        public static string ID_ActFin_tb_restart {
            get {
                return ResourceManager.GetString("ID_ActFin_tb_restart", resourceCulture);
            }
        }
        
        public static string ID_ActFin_tb_server {
            get {
                return ResourceManager.GetString("ID_ActFin_tb_server", resourceCulture);
            }
        }
        
        public static string ID_ActFin_tb_title {
            get {
                return ResourceManager.GetString("ID_ActFin_tb_title", resourceCulture);
            }
        }
        
        public static string ID_ActFin_tb_valid {
            get {
                return ResourceManager.GetString("ID_ActFin_tb_valid", resourceCulture);
            }
        }
        
        public static string ID_ActFin_Title {
            get {
                return ResourceManager.GetString("ID_ActFin_Title", resourceCulture);
            }
        }
        
        public static string ID_Activate_BtnGenerate {
            get {
                return ResourceManager.GetString("ID_Activate_BtnGenerate", resourceCulture);
            }
        }
        
        public static string ID_Activate_BtnRegCode {
            get {
                return ResourceManager.GetString("ID_Activate_BtnRegCode", resourceCulture);
            }
        }
        
        public static string ID_Activate_BtnShortCode {
            get {
                return ResourceManager.GetString("ID_Activate_BtnShortCode", resourceCulture);
            }
        }
        
        public static string ID_Activate_ButtonBack {
            get {
                return ResourceManager.GetString("ID_Activate_ButtonBack", resourceCulture);
            }
        }
        
        public static string ID_Activate_ButtonBorrow {
            get {
                return ResourceManager.GetString("ID_Activate_ButtonBorrow", resourceCulture);
            }
        }
        
        public static string ID_Activate_ButtonClose {
            get {
                return ResourceManager.GetString("ID_Activate_ButtonClose", resourceCulture);
            }
        }
        
        public static string ID_Activate_ButtonDongle {
            get {
                return ResourceManager.GetString("ID_Activate_ButtonDongle", resourceCulture);
            }
        }
        
        public static string ID_Activate_ButtonFloat {
            get {
                return ResourceManager.GetString("ID_Activate_ButtonFloat", resourceCulture);
            }
        }
        
        public static string ID_Activate_ButtonHalf {
            get {
                return ResourceManager.GetString("ID_Activate_ButtonHalf", resourceCulture);
            }
        }
        
        public static string ID_Activate_ButtonOff {
            get {
                return ResourceManager.GetString("ID_Activate_ButtonOff", resourceCulture);
            }
        }
        
        public static string ID_Activate_ButtonOn {
            get {
                return ResourceManager.GetString("ID_Activate_ButtonOn", resourceCulture);
            }
        }
        
        public static string ID_Activate_ButtonSeason {
            get {
                return ResourceManager.GetString("ID_Activate_ButtonSeason", resourceCulture);
            }
        }
        
        public static string ID_Activate_ButtonSoft {
            get {
                return ResourceManager.GetString("ID_Activate_ButtonSoft", resourceCulture);
            }
        }
        
        public static string ID_Activate_ButtonVerify {
            get {
                return ResourceManager.GetString("ID_Activate_ButtonVerify", resourceCulture);
            }
        }
        
        public static string ID_Activate_cb_float {
            get {
                return ResourceManager.GetString("ID_Activate_cb_float", resourceCulture);
            }
        }
        
        public static string ID_Activate_Dongle_InvalidCharsMessage {
            get {
                return ResourceManager.GetString("ID_Activate_Dongle_InvalidCharsMessage", resourceCulture);
            }
        }
        
        public static string ID_Activate_DongleError {
            get {
                return ResourceManager.GetString("ID_Activate_DongleError", resourceCulture);
            }
        }
        
        public static string ID_Activate_DongleLicError {
            get {
                return ResourceManager.GetString("ID_Activate_DongleLicError", resourceCulture);
            }
        }
        
        public static string ID_Activate_Float_EnableAlternativeSvr {
            get {
                return ResourceManager.GetString("ID_Activate_Float_EnableAlternativeSvr", resourceCulture);
            }
        }
        
        public static string ID_Activate_GenReqCode {
            get {
                return ResourceManager.GetString("ID_Activate_GenReqCode", resourceCulture);
            }
        }
        
        public static string ID_Activate_GetActivateCode {
            get {
                return ResourceManager.GetString("ID_Activate_GetActivateCode", resourceCulture);
            }
        }
        
        public static string ID_Activate_GetMethodA {
            get {
                return ResourceManager.GetString("ID_Activate_GetMethodA", resourceCulture);
            }
        }
        
        public static string ID_Activate_InputCode {
            get {
                return ResourceManager.GetString("ID_Activate_InputCode", resourceCulture);
            }
        }
        
        public static string ID_Activate_LicenseError {
            get {
                return ResourceManager.GetString("ID_Activate_LicenseError", resourceCulture);
            }
        }
        
        public static string ID_Activate_NetworkDongle {
            get {
                return ResourceManager.GetString("ID_Activate_NetworkDongle", resourceCulture);
            }
        }
        
        public static string ID_Activate_OffMsg1 {
            get {
                return ResourceManager.GetString("ID_Activate_OffMsg1", resourceCulture);
            }
        }
        
        public static string ID_Activate_OffMsg2 {
            get {
                return ResourceManager.GetString("ID_Activate_OffMsg2", resourceCulture);
            }
        }
        
        public static string ID_Activate_OffMsg3 {
            get {
                return ResourceManager.GetString("ID_Activate_OffMsg3", resourceCulture);
            }
        }
        
        public static string ID_Activate_OffMsg4 {
            get {
                return ResourceManager.GetString("ID_Activate_OffMsg4", resourceCulture);
            }
        }
        
        public static string ID_Activate_OffMsg5 {
            get {
                return ResourceManager.GetString("ID_Activate_OffMsg5", resourceCulture);
            }
        }
        
        public static string ID_Activate_OffMsg6 {
            get {
                return ResourceManager.GetString("ID_Activate_OffMsg6", resourceCulture);
            }
        }
        
        public static string ID_Activate_OffMsg7 {
            get {
                return ResourceManager.GetString("ID_Activate_OffMsg7", resourceCulture);
            }
        }
        
        public static string ID_Activate_OffMsg8 {
            get {
                return ResourceManager.GetString("ID_Activate_OffMsg8", resourceCulture);
            }
        }
        
        public static string ID_Activate_OffMsg9 {
            get {
                return ResourceManager.GetString("ID_Activate_OffMsg9", resourceCulture);
            }
        }
        
        public static string ID_Activate_Prompt {
            get {
                return ResourceManager.GetString("ID_Activate_Prompt", resourceCulture);
            }
        }
        
        public static string ID_Activate_RegActivateCode {
            get {
                return ResourceManager.GetString("ID_Activate_RegActivateCode", resourceCulture);
            }
        }
        
        public static string ID_Activate_RegCodeActivate {
            get {
                return ResourceManager.GetString("ID_Activate_RegCodeActivate", resourceCulture);
            }
        }
        
        public static string ID_Activate_SingleDongle {
            get {
                return ResourceManager.GetString("ID_Activate_SingleDongle", resourceCulture);
            }
        }
        
        public static string ID_Activate_tb_activatesuccess {
            get {
                return ResourceManager.GetString("ID_Activate_tb_activatesuccess", resourceCulture);
            }
        }
        
        public static string ID_Activate_tb_activating {
            get {
                return ResourceManager.GetString("ID_Activate_tb_activating", resourceCulture);
            }
        }
        
        public static string ID_Activate_tb_license {
            get {
                return ResourceManager.GetString("ID_Activate_tb_license", resourceCulture);
            }
        }
        
        public static string ID_Activate_tb_port {
            get {
                return ResourceManager.GetString("ID_Activate_tb_port", resourceCulture);
            }
        }
        
        public static string ID_Activate_tb_product {
            get {
                return ResourceManager.GetString("ID_Activate_tb_product", resourceCulture);
            }
        }
        
        public static string ID_Activate_tb_server1 {
            get {
                return ResourceManager.GetString("ID_Activate_tb_server1", resourceCulture);
            }
        }
        
        public static string ID_Activate_tb_server2 {
            get {
                return ResourceManager.GetString("ID_Activate_tb_server2", resourceCulture);
            }
        }
        
        public static string ID_Activate_tb_valid {
            get {
                return ResourceManager.GetString("ID_Activate_tb_valid", resourceCulture);
            }
        }
        
        public static string ID_Activate_Title {
            get {
                return ResourceManager.GetString("ID_Activate_Title", resourceCulture);
            }
        }
        
        public static string ID_Activate_UserCode {
            get {
                return ResourceManager.GetString("ID_Activate_UserCode", resourceCulture);
            }
        }
        
        public static string ID_ActSuc_CrmUpdateFailTip {
            get {
                return ResourceManager.GetString("ID_ActSuc_CrmUpdateFailTip", resourceCulture);
            }
        }
        
        public static string ID_ActSuc_ProductID {
            get {
                return ResourceManager.GetString("ID_ActSuc_ProductID", resourceCulture);
            }
        }
        
        public static string ID_ActSuc_tb_actsuc {
            get {
                return ResourceManager.GetString("ID_ActSuc_tb_actsuc", resourceCulture);
            }
        }
        
        public static string ID_ActSuc_tb_id {
            get {
                return ResourceManager.GetString("ID_ActSuc_tb_id", resourceCulture);
            }
        }
        
        public static string ID_ActSuc_tb_licinfo {
            get {
                return ResourceManager.GetString("ID_ActSuc_tb_licinfo", resourceCulture);
            }
        }
        
        public static string ID_ActSuc_tb_notice {
            get {
                return ResourceManager.GetString("ID_ActSuc_tb_notice", resourceCulture);
            }
        }
        
        public static string ID_ActSuc_tb_noticecontent {
            get {
                return ResourceManager.GetString("ID_ActSuc_tb_noticecontent", resourceCulture);
            }
        }
        
        public static string ID_ActSuc_tb_permanant {
            get {
                return ResourceManager.GetString("ID_ActSuc_tb_permanant", resourceCulture);
            }
        }
        
        public static string ID_ActSuc_tb_person {
            get {
                return ResourceManager.GetString("ID_ActSuc_tb_person", resourceCulture);
            }
        }
        
        public static string ID_ActSuc_tb_product {
            get {
                return ResourceManager.GetString("ID_ActSuc_tb_product", resourceCulture);
            }
        }
        
        public static string ID_ActSuc_tb_State {
            get {
                return ResourceManager.GetString("ID_ActSuc_tb_State", resourceCulture);
            }
        }
        
        public static string ID_ActSuc_tb_thanks {
            get {
                return ResourceManager.GetString("ID_ActSuc_tb_thanks", resourceCulture);
            }
        }
        
        public static string ID_ActSuc_tb_time {
            get {
                return ResourceManager.GetString("ID_ActSuc_tb_time", resourceCulture);
            }
        }
        
        public static string ID_ActSuc_Title {
            get {
                return ResourceManager.GetString("ID_ActSuc_Title", resourceCulture);
            }
        }
        
        public static string ID_Btn_QuerySvrFeat {
            get {
                return ResourceManager.GetString("ID_Btn_QuerySvrFeat", resourceCulture);
            }
        }
        
        public static string ID_BtnActCancel {
            get {
                return ResourceManager.GetString("ID_BtnActCancel", resourceCulture);
            }
        }
        
        public static string ID_BtnActModify {
            get {
                return ResourceManager.GetString("ID_BtnActModify", resourceCulture);
            }
        }
        
        public static string ID_ButtonActivate {
            get {
                return ResourceManager.GetString("ID_ButtonActivate", resourceCulture);
            }
        }
        
        public static string ID_ButtonBorrow {
            get {
                return ResourceManager.GetString("ID_ButtonBorrow", resourceCulture);
            }
        }
        
        public static string ID_ButtonFinish {
            get {
                return ResourceManager.GetString("ID_ButtonFinish", resourceCulture);
            }
        }
        
        public static string ID_ButtonOK {
            get {
                return ResourceManager.GetString("ID_ButtonOK", resourceCulture);
            }
        }
        
        public static string ID_ButtonReturn {
            get {
                return ResourceManager.GetString("ID_ButtonReturn", resourceCulture);
            }
        }
        
        public static string ID_Cbitem_AtoZ {
            get {
                return ResourceManager.GetString("ID_Cbitem_AtoZ", resourceCulture);
            }
        }
        
        public static string ID_Cbitem_MostPopular {
            get {
                return ResourceManager.GetString("ID_Cbitem_MostPopular", resourceCulture);
            }
        }
        
        public static string ID_Cbitem_SelectCountry {
            get {
                return ResourceManager.GetString("ID_Cbitem_SelectCountry", resourceCulture);
            }
        }
        
        public static string ID_Cbitem_SelectIndustry {
            get {
                return ResourceManager.GetString("ID_Cbitem_SelectIndustry", resourceCulture);
            }
        }
        
        public static string ID_lbl_SvrFeatList {
            get {
                return ResourceManager.GetString("ID_lbl_SvrFeatList", resourceCulture);
            }
        }
        
        public static string ID_LicenseState_ButtonActivate {
            get {
                return ResourceManager.GetString("ID_LicenseState_ButtonActivate", resourceCulture);
            }
        }
        
        public static string ID_LicenseState_ButtonRepair {
            get {
                return ResourceManager.GetString("ID_LicenseState_ButtonRepair", resourceCulture);
            }
        }
        
        public static string ID_LicenseState_ButtonReturn {
            get {
                return ResourceManager.GetString("ID_LicenseState_ButtonReturn", resourceCulture);
            }
        }
        
        public static string ID_LicenseState_lblExpiration {
            get {
                return ResourceManager.GetString("ID_LicenseState_lblExpiration", resourceCulture);
            }
        }
        
        public static string ID_LicenseState_lblExpireDays {
            get {
                return ResourceManager.GetString("ID_LicenseState_lblExpireDays", resourceCulture);
            }
        }
        
        public static string ID_LicenseState_lblFID {
            get {
                return ResourceManager.GetString("ID_LicenseState_lblFID", resourceCulture);
            }
        }
        
        public static string ID_LicenseState_LblIsNetWork {
            get {
                return ResourceManager.GetString("ID_LicenseState_LblIsNetWork", resourceCulture);
            }
        }
        
        public static string ID_LicenseState_lblLicenseCode {
            get {
                return ResourceManager.GetString("ID_LicenseState_lblLicenseCode", resourceCulture);
            }
        }
        
        public static string ID_LicenseState_lblLicenseTo {
            get {
                return ResourceManager.GetString("ID_LicenseState_lblLicenseTo", resourceCulture);
            }
        }
        
        public static string ID_LicenseState_lblLicenseType {
            get {
                return ResourceManager.GetString("ID_LicenseState_lblLicenseType", resourceCulture);
            }
        }
        
        public static string ID_LicenseState_lblProductVersion {
            get {
                return ResourceManager.GetString("ID_LicenseState_lblProductVersion", resourceCulture);
            }
        }
        
        public static string ID_LicenseState_lblServerIP {
            get {
                return ResourceManager.GetString("ID_LicenseState_lblServerIP", resourceCulture);
            }
        }
        
        public static string ID_LicenseState_lblServerIP1 {
            get {
                return ResourceManager.GetString("ID_LicenseState_lblServerIP1", resourceCulture);
            }
        }
        
        public static string ID_LicenseState_lblState {
            get {
                return ResourceManager.GetString("ID_LicenseState_lblState", resourceCulture);
            }
        }
        
        public static string ID_LicenseState_tb_tip {
            get {
                return ResourceManager.GetString("ID_LicenseState_tb_tip", resourceCulture);
            }
        }
        
        public static string ID_LicenseState_tb_title {
            get {
                return ResourceManager.GetString("ID_LicenseState_tb_title", resourceCulture);
            }
        }
        
        public static string ID_LicenseState_Title {
            get {
                return ResourceManager.GetString("ID_LicenseState_Title", resourceCulture);
            }
        }
        
        public static string ID_Message_CannotFindFile {
            get {
                return ResourceManager.GetString("ID_Message_CannotFindFile", resourceCulture);
            }
        }
        
        public static string ID_Message_No {
            get {
                return ResourceManager.GetString("ID_Message_No", resourceCulture);
            }
        }
        
        public static string ID_Message_StartZWCAD {
            get {
                return ResourceManager.GetString("ID_Message_StartZWCAD", resourceCulture);
            }
        }
        
        public static string ID_Message_Title {
            get {
                return ResourceManager.GetString("ID_Message_Title", resourceCulture);
            }
        }
        
        public static string ID_Message_Yes {
            get {
                return ResourceManager.GetString("ID_Message_Yes", resourceCulture);
            }
        }
        
        public static string ID_Repair_Button_Gen {
            get {
                return ResourceManager.GetString("ID_Repair_Button_Gen", resourceCulture);
            }
        }
        
        public static string ID_Repair_Msg1 {
            get {
                return ResourceManager.GetString("ID_Repair_Msg1", resourceCulture);
            }
        }
        
        public static string ID_Repair_Msg2 {
            get {
                return ResourceManager.GetString("ID_Repair_Msg2", resourceCulture);
            }
        }
        
        public static string ID_Repair_Msg3 {
            get {
                return ResourceManager.GetString("ID_Repair_Msg3", resourceCulture);
            }
        }
        
        public static string ID_Repair_RepairMsg1 {
            get {
                return ResourceManager.GetString("ID_Repair_RepairMsg1", resourceCulture);
            }
        }
        
        public static string ID_Repair_RepairMsg2 {
            get {
                return ResourceManager.GetString("ID_Repair_RepairMsg2", resourceCulture);
            }
        }
        
        public static string ID_Repair_RepairMsg3 {
            get {
                return ResourceManager.GetString("ID_Repair_RepairMsg3", resourceCulture);
            }
        }
        
        public static string ID_Repair_tb_BorrowServer {
            get {
                return ResourceManager.GetString("ID_Repair_tb_BorrowServer", resourceCulture);
            }
        }
        
        public static string ID_Repair_tb_BorrowServerPort {
            get {
                return ResourceManager.GetString("ID_Repair_tb_BorrowServerPort", resourceCulture);
            }
        }
        
        public static string ID_Repair_tb_BorrowTitle {
            get {
                return ResourceManager.GetString("ID_Repair_tb_BorrowTitle", resourceCulture);
            }
        }
        
        public static string ID_Repair_tb_GenReq {
            get {
                return ResourceManager.GetString("ID_Repair_tb_GenReq", resourceCulture);
            }
        }
        
        public static string ID_Repair_tb_InputReq {
            get {
                return ResourceManager.GetString("ID_Repair_tb_InputReq", resourceCulture);
            }
        }
        
        public static string ID_Repair_Title {
            get {
                return ResourceManager.GetString("ID_Repair_Title", resourceCulture);
            }
        }
        
        public static string ID_Result_tb_returning {
            get {
                return ResourceManager.GetString("ID_Result_tb_returning", resourceCulture);
            }
        }
        
        public static string ID_Result_tb_returnsuccess {
            get {
                return ResourceManager.GetString("ID_Result_tb_returnsuccess", resourceCulture);
            }
        }
        
        public static string ID_Return_BtnShortCode {
            get {
                return ResourceManager.GetString("ID_Return_BtnShortCode", resourceCulture);
            }
        }
        
        public static string ID_Return_ButtonBorrow {
            get {
                return ResourceManager.GetString("ID_Return_ButtonBorrow", resourceCulture);
            }
        }
        
        public static string ID_Return_ButtonOff {
            get {
                return ResourceManager.GetString("ID_Return_ButtonOff", resourceCulture);
            }
        }
        
        public static string ID_Return_ButtonOn {
            get {
                return ResourceManager.GetString("ID_Return_ButtonOn", resourceCulture);
            }
        }
        
        public static string ID_Return_GenReqCode {
            get {
                return ResourceManager.GetString("ID_Return_GenReqCode", resourceCulture);
            }
        }
        
        public static string ID_Return_GetActivateCode {
            get {
                return ResourceManager.GetString("ID_Return_GetActivateCode", resourceCulture);
            }
        }
        
        public static string ID_Return_GetMethodA {
            get {
                return ResourceManager.GetString("ID_Return_GetMethodA", resourceCulture);
            }
        }
        
        public static string ID_Return_InputCode {
            get {
                return ResourceManager.GetString("ID_Return_InputCode", resourceCulture);
            }
        }
        
        public static string ID_Return_OffMsg1 {
            get {
                return ResourceManager.GetString("ID_Return_OffMsg1", resourceCulture);
            }
        }
        
        public static string ID_Return_OffMsg2 {
            get {
                return ResourceManager.GetString("ID_Return_OffMsg2", resourceCulture);
            }
        }
        
        public static string ID_Return_OffMsg3 {
            get {
                return ResourceManager.GetString("ID_Return_OffMsg3", resourceCulture);
            }
        }
        
        public static string ID_Return_OffMsg4 {
            get {
                return ResourceManager.GetString("ID_Return_OffMsg4", resourceCulture);
            }
        }
        
        public static string ID_Return_OffMsg5 {
            get {
                return ResourceManager.GetString("ID_Return_OffMsg5", resourceCulture);
            }
        }
        
        public static string ID_Return_OffMsg6 {
            get {
                return ResourceManager.GetString("ID_Return_OffMsg6", resourceCulture);
            }
        }
        
        public static string ID_Return_OffMsg7 {
            get {
                return ResourceManager.GetString("ID_Return_OffMsg7", resourceCulture);
            }
        }
        
        public static string ID_Return_OffMsg8 {
            get {
                return ResourceManager.GetString("ID_Return_OffMsg8", resourceCulture);
            }
        }
        
        public static string ID_Return_OffMsg9 {
            get {
                return ResourceManager.GetString("ID_Return_OffMsg9", resourceCulture);
            }
        }
        
        public static string ID_Return_tb_port {
            get {
                return ResourceManager.GetString("ID_Return_tb_port", resourceCulture);
            }
        }
        
        public static string ID_Return_tb_prompt {
            get {
                return ResourceManager.GetString("ID_Return_tb_prompt", resourceCulture);
            }
        }
        
        public static string ID_Return_tb_server {
            get {
                return ResourceManager.GetString("ID_Return_tb_server", resourceCulture);
            }
        }
        
        public static string ID_Return_Title {
            get {
                return ResourceManager.GetString("ID_Return_Title", resourceCulture);
            }
        }
        
        public static string ID_String_Alert1 {
            get {
                return ResourceManager.GetString("ID_String_Alert1", resourceCulture);
            }
        }
        
        public static string ID_String_AlertTitle1 {
            get {
                return ResourceManager.GetString("ID_String_AlertTitle1", resourceCulture);
            }
        }
        
        public static string ID_String_Company {
            get {
                return ResourceManager.GetString("ID_String_Company", resourceCulture);
            }
        }
        
        public static string ID_String_Country {
            get {
                return ResourceManager.GetString("ID_String_Country", resourceCulture);
            }
        }
        
        public static string ID_String_CurrentLicense {
            get {
                return ResourceManager.GetString("ID_String_CurrentLicense", resourceCulture);
            }
        }
        
        public static string ID_String_Email {
            get {
                return ResourceManager.GetString("ID_String_Email", resourceCulture);
            }
        }
        
        public static string ID_String_EmailError {
            get {
                return ResourceManager.GetString("ID_String_EmailError", resourceCulture);
            }
        }
        
        public static string ID_String_GenerateFilter {
            get {
                return ResourceManager.GetString("ID_String_GenerateFilter", resourceCulture);
            }
        }
        
        public static string ID_String_GenerateTitle {
            get {
                return ResourceManager.GetString("ID_String_GenerateTitle", resourceCulture);
            }
        }
        
        public static string ID_String_IdentityFree {
            get {
                return ResourceManager.GetString("ID_String_IdentityFree", resourceCulture);
            }
        }
        
        public static string ID_String_Industry {
            get {
                return ResourceManager.GetString("ID_String_Industry", resourceCulture);
            }
        }
        
        public static string ID_String_LicCenterTooltip {
            get {
                return ResourceManager.GetString("ID_String_LicCenterTooltip", resourceCulture);
            }
        }
        
        public static string ID_String_LicCenterUri {
            get {
                return ResourceManager.GetString("ID_String_LicCenterUri", resourceCulture);
            }
        }
        
        public static string ID_String_LicenseCode {
            get {
                return ResourceManager.GetString("ID_String_LicenseCode", resourceCulture);
            }
        }
        
        public static string ID_String_Name {
            get {
                return ResourceManager.GetString("ID_String_Name", resourceCulture);
            }
        }
        
        public static string ID_String_ResponseError1 {
            get {
                return ResourceManager.GetString("ID_String_ResponseError1", resourceCulture);
            }
        }
        
        public static string ID_String_ResponseError2 {
            get {
                return ResourceManager.GetString("ID_String_ResponseError2", resourceCulture);
            }
        }
        
        public static string ID_String_ResponseFilter {
            get {
                return ResourceManager.GetString("ID_String_ResponseFilter", resourceCulture);
            }
        }
        
        public static string ID_String_ResponseTitle {
            get {
                return ResourceManager.GetString("ID_String_ResponseTitle", resourceCulture);
            }
        }
        
        public static string ID_String_UserInfoIntro {
            get {
                return ResourceManager.GetString("ID_String_UserInfoIntro", resourceCulture);
            }
        }
        
        public static string ID_String_UserInformation {
            get {
                return ResourceManager.GetString("ID_String_UserInformation", resourceCulture);
            }
        }
        
        public static string ID_TbProgress_borrow {
            get {
                return ResourceManager.GetString("ID_TbProgress_borrow", resourceCulture);
            }
        }
    }
}
