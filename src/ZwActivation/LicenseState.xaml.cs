/*
 * Backs a license status window that shows the current software, network, dongle, registration or
 * ASR license, and relays traffic between the native license wrapper and the activation, return
 * and repair wizard pages. Wizard pages post requests to OnMessage through the shared message
 * center. Most requests push their parameters into wrapperObj and then fire the same message id at
 * the native side with SendWPFUIMessage. The native side calls back through the public Set*
 * methods, which store state in the g_ fields, switch the visible panel and forward results to the
 * page objects remembered earlier. Results can only reach a page after that page has registered
 * itself through its enquiry message.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using ZwManagedWrapper;
using ZwAuthBase;
using ZwActivation.Properties;

namespace ZwActivation
{
    public partial class LicenseState : Window, IZwWpfMsg
    {
        /// <summary>
        /// Shared message-center instance taken from the helper, so this window and the wizard
        /// pages exchange messages through one dispatcher.
        /// </summary>
        private CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;        //消息中心
        /// <summary>
        /// Native bridge: every SetXxx call stores a parameter on it, and a later SendWPFUIMessage
        /// with a message id makes the native side act on those stored values.
        /// </summary>
        public CMWCppWrapper wrapperObj = new CMWCppWrapper();                  //C#自动封装类实例化
        
        /// <summary>
        /// Primary license server address and port as last parsed by SetLicenceServerInfo; the
        /// backup address after ';' is not kept here. An empty IP makes PageToWpf_EnquireNettyPath
        /// ask the native side again.
        /// </summary>
        string g_strLicServerIP = "";
        string g_strLicServerPort = "";
        /// <summary>
        /// Snapshot of the software license written by SetSoftAuthedInfomation and returned to
        /// pages on their enquiries, such as fid and entitlement for the product-version request.
        /// </summary>
        string g_strFid = "";
        string g_strEntitlemtID = "";
        string g_strExpiration = "";
        string g_strProductType = "";
        string g_strVerNum = "";
        string g_strState = "";
        string g_strTrustFlag = "";
        /// <summary>
        /// Copied from SetSoftAuthedInfomation along with the other license fields; the initial
        /// values only last until that call.
        /// </summary>
        int g_nEnable = 0;
        int g_nDestroy = 1;  
        /// <summary>
        /// Set by SetIsNetWork and SetIsDongleNetWork; SetLicenceServerInfo only fills the server
        /// text boxes when the matching flag is 1, so those setters must run first.
        /// </summary>
        int g_IsNetWork = 0;
        int g_IsDongleNetWork = 0;
        /// <summary>
        /// Sent unchanged to the repair and return pages as wParam/lParam; the defaults hold until
        /// SetSoftAuthedInfomation overwrites them.
        /// </summary>
        int g_nFulfillmtType = 6;
        int g_nFlag = 1;
        //ASR基础授权相关
        bool g_bHasASRIdentityFreeLicense = false;      //ASR基础授权与基础授权独立分离，当可用xlic文件包含ASR基础授权时，需要展示该块

        //软件授权使用数据
        string g_strProductEdition = "";
        /// <summary>
        /// Licensee shown in the software and dongle panels; set by SetLicenseTo or parsed from
        /// dongle user info, and read when SetSoftAuthedInfomation fills the panel.
        /// </summary>
        string g_strLicenseTo = "";


		private int g_nExitCode = 0;		//授权键返回到 WPF 的返回值。


        /// <summary>
        /// Page that later receives activation results, USB key product ids and local-return
        /// results; it is stored by PageToWpf_Active_Frame and PageToWpf_ActiveFrame_Page3.
        /// </summary>
        object g_oActivePageObj = null;     //激活界面框架

        /// <summary>
        /// Return page, stored when it sends PageToWpf_EnquireNetPortAndFlagBack;
        /// SetResultInfoToWPF sends return results to it.
        /// </summary>
        object g_oReturnPageObj = null;     //退回界面框架

        /// <summary>
        /// Repair page, stored when it sends PageToWpf_EnquireNetPort; SetResultInfoToWPF sends
        /// repair results to it.
        /// </summary>
        object g_oRepairPageObj = null;     //修复界面框架


        //单机锁使用数据

        string g_strDongleProdCode = "";

        /// <summary>
        /// Dongle product and license codes; they are answered to pages through
        /// PageToWpf_EnquireUsbkeyFulfillmtIdInfo.
        /// </summary>
        string g_strDongleLicenseCode = "";


        //当前授权类型，默认为单机授权状态，不是单机授权状态，相应修改
        int g_nAuthedType = (int)ZwAuthType.Single;

        /// <summary>
        /// Raw dongle user info from the last SetDongleAuthedInfomation call that got past its
        /// early return.
        /// </summary>
        string g_strDongleUserInfo = "";


        /// <summary>
        /// Software license kind given to SetSoftAuthedInfomation, separate from g_nAuthedType; a
        /// network kind hides the licensee rows.
        /// </summary>
        int g_nSoftAuthedType = (int)ZwAuthType.None;


        /// <summary>
        /// Emptied when the activation page reaches its third step.
        /// </summary>
        System.Collections.ArrayList g_SvrFeatList = new System.Collections.ArrayList();	//特性显示名称

        /// <summary>
        /// Combined "primary;backup" address the network checkbox last applied;
        /// ButtonActivate_Click compares the text boxes against it to detect an edited address.
        /// </summary>
        string g_strOldServerIP = "";															//原有的授权服地址

        /// <summary>
        /// Merges the style resources before InitializeComponent so the XAML can resolve them. It
        /// then registers with the message center and subscribes to the active-frame, exit and
        /// net-port-and-flag messages.
        /// </summary>
        public LicenseState()
        {
            this.Resources.MergedDictionaries.Add(ZwAuthStyle.GetResource());
            InitializeComponent();
            m_MsgCenter.RegistObject(this, 0, 50);
            m_MsgCenter.SubscribeMsg(this, MsgType.PageToWpf_Active_Frame);
            m_MsgCenter.SubscribeMsg(this, MsgType.PageToWpf_Exit);
            m_MsgCenter.SubscribeMsg(this, MsgType.PageToWpf_EnquireNetPortAndFlagBack);

            // Initial button state: only Activate is usable until the native side reports a
            // license.
            ButtonActivate.IsEnabled = true;
            ButtonReturn.IsEnabled = false;
            
            //初始化访问页面
            this.Title = string.Format(ZwAuthResources.ID_LicenseState_Title, ZwActivationResource.ProgramVersionSring);
            // OEM resources only replace the default title, tip and icon when they return a
            // non-empty value. Any exception is swallowed, so a missing resource keeps the
            // defaults.
            try
            {
                ZwCustomRes oemRes = new ZwCustomRes();

                string strTitle = oemRes.GetOEMString(Convert.ToInt32(ZwCustomRes.ZwOemRes.IDS_ZWCAD_OEM_AUTHDIALOG_LICSTATE_TITLE).ToString());
                if (!string.IsNullOrEmpty(strTitle))
                {
                    this.Title = strTitle;
                }

                string strTip = oemRes.GetOEMString(Convert.ToInt32(ZwCustomRes.ZwOemRes.IDS_ZWCAD_OEM_AUTHDIALOG_LICSTATE_TIP).ToString());
                if (!string.IsNullOrEmpty(strTip))
                {
                    this.tb_tip.Text = strTip;
                }

                //加载图标
                object objIcon = oemRes.GetOEMIcon("IDI_ZWCAD_OEM_AUTHDIALOG_TITLE_LOGO", new System.Drawing.Size(48, 48));
                if (objIcon != null)
                {
                    this.Icon = objIcon as System.Windows.Media.ImageSource;  
                }
            }
            catch
            {
            }
        }

		~LicenseState()
		{
			wrapperObj = null;
			System.GC.Collect();
		}

        /// <summary>
        /// When the network panel is showing and the address boxes differ from g_strOldServerIP,
        /// the click applies the new address as a network license instead of opening the wizard.
        /// Otherwise it opens the activation wizard modally.
        /// </summary>
        private void ButtonActivate_Click(object sender, RoutedEventArgs e)
        {
            // The network border's visibility is compared with the window's own, so this branch
            // runs when the network panel is in the same visibility state as the window.
            if (IsNetWorkBorder.Visibility == this.Visibility)
            {
                string strServerIP = TextBox_SeverIP.Text;

                string strServerIP1 = TextBox_ServerIP1.Text.Trim();
                // Joins the two boxes the same way Chb_IsNetWork_Click does, e.g. "p@a" and "q@b"
                // become "p@a;q@b", so the comparison with g_strOldServerIP is like for like.
                if (strServerIP1.Length != 0) strServerIP = strServerIP + ";" + strServerIP1;

                // Example: g_strOldServerIP is "" and the user typed "p@a". The strings differ, so
                // the checkbox is set and its handler runs, which sends the address to the native
                // side.
                if (strServerIP.Length != 0 && !(strServerIP.Equals(g_strOldServerIP)))
                {
                    Chb_IsNetWork.IsChecked = true;
                    Chb_IsNetWork_Click(sender, e);
                    return;
                }
            }

            // The wizard is owned by this window, so it stays in front and blocks this window
            // until it closes.
            ActivationNavigationFrame activeFrame = new ActivationNavigationFrame((int)ZwFrameType.Activation);
            activeFrame.Owner = this;
            activeFrame.ShowDialog();
        }

        /// <summary>
        /// The action depends on g_nAuthedType. A single license opens the return wizard, a dongle
        /// license does nothing, and a registration license asks the native side to give the
        /// registration back.
        /// </summary>
        private void ButtonReturn_Click(object sender, RoutedEventArgs e)
        {
            if (g_nAuthedType == (int)ZwAuthType.Single)
            {
                //单机授权
                ActivationNavigationFrame returnFrame = new ActivationNavigationFrame((int)ZwFrameType.Return);
                returnFrame.Owner = this;
                returnFrame.ShowDialog();
            }
            else if (g_nAuthedType == (int)ZwAuthType.DongleAuth)
            {
                //单机锁授权
                return;
            }
            else if (g_nAuthedType == (int)ZwAuthType.Reg)
            {
                //注册授权
                wrapperObj.SendWPFUIMessage((int)RegEvent.RegRetLicence);
                // After a registration return, the ASR panel is shown if an ASR license was
                // reported; otherwise the panel stays as it is.
                if (g_bHasASRIdentityFreeLicense) ResetGridDisplay(VisibleObject.ASRIdentityFree);//如果含ASR基础授权，则换成ASR基础授权界面，否则关闭界面
            }
        }

        private void ButtonRepair_Click(object sender, RoutedEventArgs e)
        {
			ActivationNavigationFrame repairFrame = new ActivationNavigationFrame((int)ZwFrameType.Repair);
			repairFrame.Owner = this;
			repairFrame.ShowDialog();
        }

        /// <summary>
        /// For the product name checked here, asks whether to start the application and launches it
        /// from this process's folder. The window closes in every case, including when the question
        /// is declined.
        /// </summary>
        private void ButtonDone_Click(object sender, RoutedEventArgs e)
        {
            if (ZwActivationResource.ProductNameString.Equals("ZWCAD"))
            {
                string strStartZWCAD = ZwAuthResources.ID_Message_StartZWCAD;
                Message message = new Message(strStartZWCAD, MessageBoxButton.YesNo);
                message.Owner = this;
                message.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                bool? bResult = message.ShowDialog();

                if (bResult == true)
                {
                    // The executable is looked up next to the running module, not on PATH; if it
                    // is missing, only an error message is shown.
                    string strAppName = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
                    strAppName = System.IO.Path.GetDirectoryName(strAppName);
                    string StrZWCADPath = strAppName + "\\ZWCAD.exe";
                    if (System.IO.File.Exists(StrZWCADPath))
                    {
                        // Builds the arguments as /product "NAME" /language "ID" from the resource
                        // strings, with both values quoted so spaces survive.
                        string strArg = "/product \"";
                        strArg += ZwActivationResource.ProductNameString;
                        strArg += "\" /language \"";
                        strArg += ZwActivationResource.LocalIdString;
                        strArg += "\"";
                        System.Diagnostics.Process.Start(StrZWCADPath, strArg);
                    }
                    else
                    {
                        string strError = ZwAuthResources.ID_Message_CannotFindFile;
                        Message messageError = new Message(strError);
                        messageError.Owner = this;
                        messageError.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        messageError.ShowDialog();
                    }
                }
            }
            this.Close();
        }

        /// <summary>
        /// Records the combined address first, then turns network licensing on or off on the native
        /// side and swaps Activate for Done.
        /// </summary>
        private void Chb_IsNetWork_Click(object sender, RoutedEventArgs e)
        {
            //要用变量保存服务器地址，否则取值时为之前else中取到的值
            g_strOldServerIP = TextBox_SeverIP.Text;
            string strServerIP1 = TextBox_ServerIP1.Text.Trim();
            if (strServerIP1.Length != 0) g_strOldServerIP = g_strOldServerIP + ";" + strServerIP1;

            // Checked: the address is pushed to the wrapper before Soft_NetWorkAuth is sent,
            // because the native side reads the stored address when it handles that message.
            if (Chb_IsNetWork.IsChecked.Value)
            {
                ButtonActivate.IsEnabled = false;
                ButtonReturn.IsEnabled = false;
                wrapperObj.SetLicServerIP(g_strOldServerIP);
                wrapperObj.SendWPFUIMessage((int)MsgType.Soft_NetWorkAuth);
                ButtonActivate.Visibility = Visibility.Hidden;
                ButtonDone.Visibility = Visibility.Visible;
                tb_tip.Visibility = Visibility.Visible;
                TextBox_SeverIP.IsReadOnly = true;
                TextBox_ServerIP1.IsReadOnly = true;
                // An empty backup box is disabled while in network mode; the unchecked branch
                // enables it again.
                if (TextBox_ServerIP1.Text.Length == 0) TextBox_ServerIP1.IsEnabled = false;
            }
            else
            {
                ButtonActivate.IsEnabled = true;
                ButtonReturn.IsEnabled = false;
                // Unchecked: tells the native side to leave network mode and makes both address
                // boxes editable again.
                wrapperObj.SendWPFUIMessage((int)MsgType.Soft_NotNetWorkAuth);
                ButtonActivate.Visibility = Visibility.Visible;
                ButtonDone.Visibility = Visibility.Hidden;
                tb_tip.Visibility = Visibility.Hidden;
                TextBox_SeverIP.IsReadOnly = false;
                if (TextBox_ServerIP1.IsEnabled == false) TextBox_ServerIP1.IsEnabled = true;//输入框被禁用后无法输入
                TextBox_ServerIP1.IsReadOnly = false;
            }
        }

        /// <summary>
        /// Same toggle for the network dongle. The single text box holds "port@ip" and is split
        /// before the values go to the wrapper.
        /// </summary>
        private void Chb_IsNetWorkDongle_Click(object sender, RoutedEventArgs e)
        {
            if (Chb_IsNetWorkDongle.IsChecked.Value)
            {
                ButtonActivate.IsEnabled = false;
                ButtonReturn.IsEnabled = false;
                string strServerIP = TextBox_SeverIPDongle.Text;
                // Example: "1234@srv" gives port "1234" and IP "srv". Without '@', nAtPos is -1,
                // so the port is empty and Substring(0) keeps the whole text as the IP.
                int nAtPos = strServerIP.IndexOf('@');
                string strPort = nAtPos == -1 ? "" : strServerIP.Substring(0, nAtPos);
                string strIP = strServerIP.Substring(nAtPos + 1);
                wrapperObj.SetNetLockLicServerIP(strIP);
                wrapperObj.SetNetLockLicServerPort(strPort);
                wrapperObj.SendWPFUIMessage((int)MsgType.Hard_NetWorkAuth);
                ButtonActivate.Visibility = Visibility.Hidden;
                ButtonDone.Visibility = Visibility.Visible;
                tb_tip.Visibility = Visibility.Visible;
            }
            else
            {
                ButtonActivate.IsEnabled = true;
                ButtonReturn.IsEnabled = false;
                wrapperObj.SendWPFUIMessage((int)MsgType.Hard_NotNetWorkAuth);
                ButtonActivate.Visibility = Visibility.Visible;
                ButtonDone.Visibility = Visibility.Hidden;
                tb_tip.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Each case shows exactly one of the six borders and hides the other five; default behaves
        /// like Single.
        /// </summary>
        private void ResetGridDisplay(VisibleObject Grid)
        {
			switch (Grid)
			{
				case VisibleObject.Dongle:					//显示单机锁授权
					DongleBorder.Visibility = Visibility.Visible;
					SingleBorder.Visibility = Visibility.Hidden;
					IsNetWorkBorder.Visibility = Visibility.Hidden;
					NetworkDongleBorder.Visibility = Visibility.Hidden;
                    RegisterBorder.Visibility = Visibility.Hidden;
                    ASRBorder.Visibility = Visibility.Hidden;
					break;

				case VisibleObject.IsNetWork:				//显示软件授权的网络授权
					DongleBorder.Visibility = Visibility.Hidden;
					SingleBorder.Visibility = Visibility.Hidden;
					IsNetWorkBorder.Visibility = Visibility.Visible;
					NetworkDongleBorder.Visibility = Visibility.Hidden;
                    RegisterBorder.Visibility = Visibility.Hidden;
                    ASRBorder.Visibility = Visibility.Hidden;
					break;

				case VisibleObject.Single:					//显示软件授权的单机授权
					DongleBorder.Visibility = Visibility.Hidden;
					SingleBorder.Visibility = Visibility.Visible;
					IsNetWorkBorder.Visibility = Visibility.Hidden;
					NetworkDongleBorder.Visibility = Visibility.Hidden;
                    RegisterBorder.Visibility = Visibility.Hidden;
                    ASRBorder.Visibility = Visibility.Hidden;
					break;

				case VisibleObject.NetworkDongle:			//显示网络授权的单机锁
					DongleBorder.Visibility = Visibility.Hidden;
					SingleBorder.Visibility = Visibility.Hidden;
					IsNetWorkBorder.Visibility = Visibility.Hidden;
					NetworkDongleBorder.Visibility = Visibility.Visible;
                    RegisterBorder.Visibility = Visibility.Hidden;
                    ASRBorder.Visibility = Visibility.Hidden;
					break;
					
				case VisibleObject.RegisterBorder://显示注册授权
					DongleBorder.Visibility = Visibility.Hidden;
					SingleBorder.Visibility = Visibility.Hidden;
					IsNetWorkBorder.Visibility = Visibility.Hidden;
					NetworkDongleBorder.Visibility = Visibility.Hidden;
                    RegisterBorder.Visibility = Visibility.Visible;
                    ASRBorder.Visibility = Visibility.Hidden;
					break;

                case VisibleObject.ASRIdentityFree://显示含ASR基础授权
                    DongleBorder.Visibility = Visibility.Hidden;
                    SingleBorder.Visibility = Visibility.Hidden;
                    IsNetWorkBorder.Visibility = Visibility.Hidden;
                    NetworkDongleBorder.Visibility = Visibility.Hidden;
                    RegisterBorder.Visibility = Visibility.Hidden;
                    ASRBorder.Visibility = Visibility.Visible;
                    break;

				default:									//默认显示软件授权的单机授权
					DongleBorder.Visibility = Visibility.Hidden;
					SingleBorder.Visibility = Visibility.Visible;
					IsNetWorkBorder.Visibility = Visibility.Hidden;
					NetworkDongleBorder.Visibility = Visibility.Hidden;
                    RegisterBorder.Visibility = Visibility.Hidden;
                    ASRBorder.Visibility = Visibility.Hidden;
					break;
			}
        }

        /// <summary>
        /// Shows or hides the licensee rows in both the software and dongle panels together.
        /// </summary>
        private void SetLicenseToVisibility(bool bVisible)
        {
            if (!bVisible)
            {
                lblLicenseTo.Visibility = Visibility.Hidden;
                tb_LicenseToValue.Visibility = Visibility.Hidden;
                lblDongleLicenseTo.Visibility = Visibility.Hidden;
                tb_DongleLicenseToValue.Visibility = Visibility.Hidden;
                // The spacer collapses while the licensee rows are hidden and stays only hidden
                // (still taking space) while they are shown.
                GridSpace.Visibility = Visibility.Collapsed;
            }
            else
            {
                lblLicenseTo.Visibility = Visibility.Visible;
                tb_LicenseToValue.Visibility = Visibility.Visible;
                lblDongleLicenseTo.Visibility = Visibility.Visible;
                tb_DongleLicenseToValue.Visibility = Visibility.Visible;
                GridSpace.Visibility = Visibility.Hidden;
            }
        }


        #region 虚函数实现

        /// <summary>
        /// Both forwarders pass the call straight to the shared message center; only the center
        /// decides delivery.
        /// </summary>
        public void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            //处理wpf的消息
            m_MsgCenter.SendMessage(sender, oTarget, nId, wParam, lParam);
        }

        public void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.PostMessage(sender, oTarget, nId, wParam, lParam);
        }

        /// <summary>
        /// Central handler for messages from wizard pages. Parameter messages copy wParam/lParam
        /// into the wrapper and then send the same id to the native side. Enquiry messages reply to
        /// the page object carried in wParam with the current g_ field values.
        /// </summary>
        public void OnMessage(MsgType nId, object wParam, object lParam)
        {
            // 消息体的id值
            switch (nId)
            {
                #region 参数设置
                // wParam is converted with ToString, so a null wParam throws here; the same holds
                // for every case below that reads wParam or lParam.
                case MsgType.PageToWpf_RenewTrialId:
					{
						string strEntitlemtID = wParam.ToString();
						wrapperObj.SetEntitlemtID(strEntitlemtID);
						wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_RenewTrialId);
					}
					break;

                case MsgType.PageToWpf_ActiveFulfillmtId:
					{
						string strFulfillmtID = wParam.ToString();
						wrapperObj.SetEntitlemtID(strFulfillmtID);
						wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_ActiveFulfillmtId);
					}
					break;

                case MsgType.PageToWpf_CompletePath:
					{
						string strFilePath = lParam.ToString();
						wrapperObj.SetRspFileName(strFilePath);
						wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_CompletePath);
					}
					break;

                // Besides setting the server, this switches the window into network mode directly,
                // matching what checking the network box does.
                case MsgType.PageToWpf_NettyPath:
					{
						string strLicServerIP = wParam.ToString();
				        
                        wrapperObj.SetLicServerIP(strLicServerIP);

                        wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_NettyPath);

						IsNetWorkBorder.Visibility = Visibility.Visible;
						SingleBorder.Visibility = Visibility.Hidden;

						ButtonReturn.IsEnabled = false;
						ButtonActivate.IsEnabled = false;
						
						Chb_IsNetWork.IsChecked = true;
						ButtonActivate.Visibility = Visibility.Hidden;
						ButtonDone.Visibility = Visibility.Visible;
						tb_tip.Visibility = Visibility.Visible;
					}
					break;

                // Only stores the server and port in the wrapper; no native message is sent, so
                // they take effect with a later message.
                case MsgType.PageToWpf_DisplayLicenceServer:
					{
						string strLicServerIP = wParam.ToString();
						string strLicServerPort = lParam.ToString();
						wrapperObj.SetLicServerIP(strLicServerIP);
						wrapperObj.SetLicServerPort(strLicServerPort);
					}
					break;

                case MsgType.PageToWpf_RepairLicense:
					{
						string strEntitlemtID = wParam.ToString();
						string strExpiration = lParam.ToString();
						wrapperObj.SetEntitlemtID(strEntitlemtID);
						wrapperObj.SetExpiration(strExpiration);
						wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_RepairLicense);
					}
					break;

                case MsgType.PageToWpf_OfflineLicFulfillmtId:
					{
						string strFulfillid = wParam.ToString();
						wrapperObj.SetFulfillmtID(strFulfillid);
						wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_OfflineLicFulfillmtId);
					}
					break;

                case MsgType.PageToWpf_OfflineSubscriptFulfillmtId:
					{
						string strFulfillid = wParam.ToString();
						wrapperObj.SetFulfillmtID(strFulfillid);
						wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_OfflineSubscriptFulfillmtId);
					}
					break;

                case MsgType.PageToWpf_RspFilename:
					{
						string strFilePath = wParam.ToString();
						wrapperObj.SetRspFileName(strFilePath);
						wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_RspFilename);
					}
					break;

                case MsgType.IDLM_SHORT_RETURNREQUEST:
                case MsgType.ID_LockAndSaveAuth:
                case MsgType.PageToWpf_TryOfflineComplete:
					{
						wrapperObj.SendWPFUIMessage((int)nId);
					}
					break;

                // lParam is "port@ip"; the text before the first '@' is the port and the rest is
                // the IP. Example: "1234@srv" gives port "1234" and IP "srv".
                case MsgType.PageToWpf_TryOfflineFulfillmtIdAndLicserver:
					{
						string strFulfillid = wParam.ToString();
						string strLicServerInfo = lParam.ToString();
						int indexAt = strLicServerInfo.IndexOf('@');
						string strLicServerPort = strLicServerInfo.Substring(0, indexAt);
						string strLicServerIP = strLicServerInfo.Substring(indexAt + 1);
						wrapperObj.SetFulfillmtID(strFulfillid);
						wrapperObj.SetLicServerIP(strLicServerIP);
						wrapperObj.SetLicServerPort(strLicServerPort);
						wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_TryOfflineFulfillmtIdAndLicserver);
					}
					break;

                // Replies to the asking page with the fid and entitlement id held from the last
                // SetSoftAuthedInfomation call.
                case MsgType.PageToWpf_EnquireProductVersion:
					{
						object objPage = wParam;
						m_MsgCenter.SendMessage(null, objPage, MsgType.WpfToPage_ProductVersion, g_strFid, g_strEntitlemtID);
					}
					break;

                case MsgType.PageToWpf_EnquireNetty:
					{
						object objActivatePage = wParam;
                        m_MsgCenter.SendMessage(null, objActivatePage, MsgType.WpfToPage_Netty, g_strProductEdition, g_strExpiration);
					}
					break;

                case MsgType.PageToWpf_EnquireNettyPath:
					{
						object objPage = wParam;
						// If no server is known yet, the native side is asked first; the reply
						// then uses whatever g_strLicServerIP holds after that call returns.
						if (String.IsNullOrEmpty(g_strLicServerIP))//读取FeatureServer值失败
						{
							wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_EnquireNettyPath);
						}
						m_MsgCenter.SendMessage(null, objPage, MsgType.WpfToPage_NettyPath, g_strLicServerIP, g_strLicServerPort);
					}
					break;
                    
                // Remembers the asking page as the repair page so later repair results can reach
                // it, and answers with the fulfillment type and flag.
                case MsgType.PageToWpf_EnquireNetPort:
					{
						object objRepairPage = wParam;
						g_oRepairPageObj = objRepairPage;	// 只有修复页面在构造时发出此请求
						m_MsgCenter.SendMessage(null, objRepairPage, MsgType.WpfToPage_NetPort, g_nFulfillmtType, g_nFlag);
					}
					break;

                // Sent when a wizard goes back. For the activation wizard it clears the license
                // values and restores the unlicensed buttons. For the repair wizard it shows
                // Return and Done and hides Repair.
                case MsgType.WpfToPage_ClickReturn:
					{
						int nClickedFrame = int.Parse(wParam.ToString());
						if (nClickedFrame == (int)ZwFrameType.Activation)
						{
							tb_ProVerValue.Text = "";
							tb_StateValue.Text = "";
							tb_ExpireValue.Text = "";
							tb_ActivateValue.Text = "";
							tb_LicenseToValue.Text = "";
							ButtonActivate.Visibility = Visibility.Visible;
							ButtonReturn.Visibility = Visibility.Visible;
							ButtonReturn.IsEnabled = false;
							ButtonDone.Visibility = Visibility.Hidden;
                            if (g_bHasASRIdentityFreeLicense) ResetGridDisplay(VisibleObject.ASRIdentityFree);
						}
						else if (nClickedFrame == (int)ZwFrameType.Repair)
						{
							ButtonActivate.Visibility = Visibility.Hidden;
							ButtonReturn.Visibility = Visibility.Visible;
							ButtonReturn.IsEnabled = true;
							ButtonDone.Visibility = Visibility.Visible;
							ButtonRepair.Visibility = Visibility.Hidden;
						}
					}
					break;

                // Shows the entered licensee at once and writes it to the registry value "Company"
                // before notifying the native side.
                case MsgType.PageToWpf_PAGE1_BACK:
					{
						string strLicenseTo = wParam.ToString();
						tb_LicenseToValue.Text = strLicenseTo;

                        wrapperObj.SetRegeditValue("Company", strLicenseTo);
                        wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_PAGE1_BACK);
					}
					break;

                case MsgType.PageToWpf_PageMSGBAK:
					{
                        wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_PageMSGBAK);
					}
					break;

                case MsgType.PageToWpf_PAGE4_BACK:
					{
						string strShortCode = wParam.ToString();
						wrapperObj.SetShortCodeResponse(strShortCode);
						wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_PAGE4_BACK);
					}
					break;

				case MsgType.PageToWpf_RegKeyRegCode:
					{
						string strRegCode = lParam.ToString();
						wrapperObj.SetRegKeyRegCode(strRegCode);
						wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_RegKeyRegCode);
					}
					break;

				case MsgType.PageToWpf_RegKeyMSGBAK:
					{
						wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_RegKeyMSGBAK);
					}
					break;

				case MsgType.PageToWpf_UsbkeyFulfillmtIdInfo:
					{
						string strDongleLicenceCode = wParam.ToString();
						wrapperObj.SetDongleLicenseCode(strDongleLicenceCode);

						string strDongleUserInfo = lParam.ToString();
						wrapperObj.SetDongleUserInfo(strDongleUserInfo);
						
						wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_UsbkeyFulfillmtIdInfo);
					}
					break;

				case MsgType.PageToWpf_UsbkeyFulfillmtId:
					{
						string strFulfillid = wParam.ToString();
						wrapperObj.SetDongleLicenseCode(strFulfillid);
						wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_UsbkeyFulfillmtId);
					}
					break;
                #endregion
					

                #region 功能响应

				// wParam must be a boxed int. Zero is ignored, so an earlier nonzero exit code is
				// kept until another nonzero one arrives.
				case MsgType.PageToWpf_ReturnAppExitCode:
					{
						int key = (int)wParam; // 授权键返回值检测。
						if (key != 0)
						{
							g_nExitCode = key;
						}
					}
					break;

                case MsgType.PageToWpf_Active_Frame:
					{
						g_oActivePageObj = wParam;
					}
					break;

                // Broadcast to the pages with this window as wParam; the center receives no
                // specific target.
                case MsgType.PageToWpf_Exit:
					{
						m_MsgCenter.SendMessage(null, null, MsgType.WpfToPage_Exit, this, null);
					}
					break;

                // Answers with g_nAuthedType and g_strState, the license kind and software state
                // last set by the Set* methods.
                case MsgType.PageToWpf_EnquireAuthedType:						 //wpf返回当前的授权类型
					{
						object objActivatePage = wParam;
						m_MsgCenter.SendMessage(null, objActivatePage, MsgType.WpfToPage_AuthedType, g_nAuthedType, g_strState);
					}
					break;

				case MsgType.PageToWpf_EnquireUsbkeyFulfillmtIdInfo:
					{
						object objActivatePage = wParam;
						m_MsgCenter.SendMessage(null, objActivatePage, MsgType.WpfToPage_UsbkeyFulfillmtIdInfo, g_strDongleProdCode, g_strDongleLicenseCode);
					}
					break;

                case MsgType.PageToWpf_EnquireUsbkeyEdition:
					{
						object objActivatePage = wParam;
						m_MsgCenter.SendMessage(null, objActivatePage, MsgType.WpfToPage_UsbkeyEdition, g_strProductEdition, null);
					}
					break;

                case MsgType.PageToWpf_OnLineHelpClick:
					{
						wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_OnLineHelpClick);
					}
					break;
                
                case MsgType.PageToWpf_OfflineHelpClick:
					{
						wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_OfflineHelpClick);
					}
					break;

                // These four ids share one shape: wParam is a fulfillment id stored in the
                // wrapper, and the original id is sent on to the native side.
                case MsgType.IDLM_RETURNFROMSERVER:
                case MsgType.IDLM_SAVEREQUEST:
                case MsgType.ID_Create_RepairRequest:
                case MsgType.PageToWpf_OfflineActiveFulfillmtId:
					{
						string strFulfillmtID = wParam.ToString();
						wrapperObj.SetFulfillmtID(strFulfillmtID);
						wrapperObj.SendWPFUIMessage((int)nId);
					}
					break;

                case MsgType.ID_Load_RepairResponse:
                case MsgType.PageToWpf_ExitRspPath:
					{
						string strFilePath = wParam.ToString();
						wrapperObj.SetRspFileName(strFilePath);
						wrapperObj.SendWPFUIMessage((int)nId);
					}
					break;

                // Same "port@ip" split as PageToWpf_TryOfflineFulfillmtIdAndLicserver, followed by
                // forwarding the original id.
                case MsgType.ID_Generate_BorrowLicense:
                case MsgType.PageToWpf_ExitFulfillmtIdAndLicserver:
					{
						string strFulfillmtID = wParam.ToString();
						string strLicServerInfo = lParam.ToString();
						int indexAt = strLicServerInfo.IndexOf('@');
						string strLicServerPort = strLicServerInfo.Substring(0, indexAt);
						string strLicServerIP = strLicServerInfo.Substring(indexAt + 1);
						wrapperObj.SetFulfillmtID(strFulfillmtID);
						wrapperObj.SetLicServerIP(strLicServerIP);
						wrapperObj.SetLicServerPort(strLicServerPort);
						wrapperObj.SendWPFUIMessage((int)nId);
					}
					break;

                // Remembers the asking page as the return page for SetResultInfoToWPF and answers
                // with the fulfillment type and flag.
                case MsgType.PageToWpf_EnquireNetPortAndFlagBack:
					{
						object objExitPage = wParam;
						g_oReturnPageObj = objExitPage;		// 只有退回页面在构造时发出此请求
						m_MsgCenter.SendMessage(null, objExitPage, MsgType.WpfToPage_EnquireNetPortAndFlagBack, g_nFulfillmtType, g_nFlag);
					}
					break;

                case MsgType.PageToWpf_OnOnlineHelpClick:
					{
						wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_OnOnlineHelpClick);
					}
					break;
                    
                case MsgType.IDLM_SHORT_RETURNCODE:
                case MsgType.ID_Load_Repair_Short_Code:
                case MsgType.PageToWpf_TryReonelineShortCodeAndLicserver:
					{
						string strShortCode = wParam.ToString();
						wrapperObj.SetShortCodeResponse(strShortCode);
						wrapperObj.SendWPFUIMessage((int)nId);
					}
					break;

                // Shows the server as "port@ip", the format Chb_IsNetWorkDongle_Click parses back,
                // then puts the window into network-dongle mode with the checkbox ticked.
                case MsgType.PageToWpf_LicserverAndPort:
					{
						string strFeatureServerIP = wParam.ToString();
						string strFeatureServerPort = lParam.ToString();

                        TextBox_SeverIPDongle.Text = strFeatureServerPort + "@" + strFeatureServerIP;
						wrapperObj.SetNetLockLicServerIP(strFeatureServerIP);
						wrapperObj.SetNetLockLicServerPort(strFeatureServerPort);
						wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_LicserverAndPort);

						NetworkDongleBorder.Visibility = Visibility.Visible;
						SingleBorder.Visibility = Visibility.Hidden;

						ButtonReturn.IsEnabled = false;
						ButtonActivate.IsEnabled = false;
						
						Chb_IsNetWorkDongle.IsChecked = true;
						ButtonActivate.Visibility = Visibility.Hidden;
						ButtonDone.Visibility = Visibility.Visible;
						tb_tip.Visibility = Visibility.Visible;
					}
					break;

				// Also replaces the stored active page, so later activation results go to this
				// page.
				case MsgType.PageToWpf_ActiveFrame_Page3:
					{
						g_oActivePageObj = wParam;
						if (g_SvrFeatList.Count > 0)
						{
							g_SvrFeatList.Clear();
						}
						wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_ActiveFrame_Page3);
					}
					break;
                #endregion
            }
        }

        /// <summary>
        /// Records the license kind, then routes the outcome to the page that owns that step:
        /// activation, return or repair. A repair result also tells the native side the repair
        /// succeeded.
        /// </summary>
        public void SetResultInfoToWPF(string strInfo, int nAuthed, int nResultProcess, int nAuthedType)
        {
            g_nAuthedType = nAuthedType;
            
            if (nResultProcess == (int)ZwResultProcess.AffirmAuth)
            {
                m_MsgCenter.SendMessage(null, g_oActivePageObj, MsgType.WpfToPage_ResultProcess1, strInfo, nAuthed);
            }
            else if (nResultProcess == (int)ZwResultProcess.ReturnLicense)
            {
                m_MsgCenter.SendMessage(null, g_oReturnPageObj, MsgType.WpfToPage_ResultProcess2, strInfo, nAuthed);
            }
            else if (nResultProcess == (int)ZwResultProcess.RepairLicense)
            {
                m_MsgCenter.SendMessage(null, g_oRepairPageObj, MsgType.WpfToPage_ResultProcess3, strInfo, nAuthed);
                wrapperObj.SendWPFUIMessage((int)MsgType.PageToWpf_RepairSuccess);
            }
			else if (nResultProcess == 3)
			{
				// This branch goes to the active page with an empty lParam rather than the authed
				// value.
				m_MsgCenter.SendMessage(null, g_oActivePageObj, MsgType.WpfToPage_ReturnLocalLic, strInfo, "");
			}
        }

        /// <summary>
        /// Sends the generated file path and the generated flag through the center with no specific
        /// target page.
        /// </summary>
        public void SetFilePathName(string strFilePath, int nGenerated)
        {
            m_MsgCenter.SendMessage(null, null, MsgType.WpfToPage_FilePath, strFilePath, nGenerated);
        }

        /// <summary>
        /// Stores the software license snapshot and shows it in the single-license panel with
        /// Return enabled. SetProductEdition and SetLicenseTo must be called first, because their
        /// values are read here.
        /// </summary>
        public void SetSoftAuthedInfomation(int nAuthedType, string strFid, string strEntitlemtID, string strExpiration, string strProductType,
            string strVerNum, string strState, string strTrustFlag, int nEnable, int nDestroy, int nFulfillmtType, int nFlag)
        {
			g_nSoftAuthedType = nAuthedType;
			g_strFid = strFid;
			g_strEntitlemtID = strEntitlemtID;
			g_strExpiration = strExpiration;
			g_strProductType = strProductType;
			g_strVerNum = strVerNum;
			g_strState = strState;
			g_strTrustFlag = strTrustFlag;
			g_nEnable = nEnable;
			g_nDestroy = nDestroy;
            g_nFulfillmtType = nFulfillmtType;
            g_nFlag = nFlag;

			// Masks a 29-character entitlement id by keeping the first 25 characters and appending
			// "****". Any other length, or a blank id, is shown unchanged.
			string strLicenceCode = g_strEntitlemtID;
			if (strLicenceCode.Trim() != "" && strLicenceCode.Length == 29)
			{
				strLicenceCode = strLicenceCode.Remove(25);
				strLicenceCode += "****";
			}


			tb_ProVerValue.Text = g_strProductEdition;
			// With flag 2 the state box shows the trust flag instead of the state string.
			if (g_nFlag == 2)
			{
				tb_StateValue.Text = strTrustFlag;
			}
			else
			{
				tb_StateValue.Text = g_strState;
			}

			tb_ExpireValue.Text = g_strExpiration;
			tb_ActivateValue.Text = strLicenceCode;
			tb_LicenseToValue.Text = g_strLicenseTo;

			//激活类型
			ResetGridDisplay(VisibleObject.Single);
			ButtonActivate.Visibility = Visibility.Hidden;
			ButtonReturn.Visibility = Visibility.Visible;
			ButtonReturn.IsEnabled = true;
			ButtonDone.Visibility = Visibility.Visible;

			// A network software license hides the licensee rows; every other kind shows them.
			if (g_nSoftAuthedType == (int)ZwAuthType.NetWork)
			{
				SetLicenseToVisibility(false);
			}
			else
			{
				SetLicenseToVisibility(true);
			}

			// Flag 2 swaps Return for Repair; other values show Return and hide Repair.
			if (g_nFlag == 2)//EasyActiveIsTrial
			{
				ButtonReturn.Visibility = Visibility.Hidden;
				ButtonRepair.Visibility = Visibility.Visible;
			}
			else
			{
				ButtonReturn.Visibility = Visibility.Visible;
				ButtonRepair.Visibility = Visibility.Hidden;
			}
		}

        /// <summary>
        /// Cleans the server list reported by the native side and fills the software or dongle
        /// address boxes. A null or empty IP leaves everything unchanged.
        /// </summary>
        public void SetLicenceServerInfo(string strLicServerIP, string strLicServerPort, bool bIsSoftAuth)
        {
			if (string.IsNullOrEmpty(strLicServerIP)) return;

			g_strLicServerPort = strLicServerPort.Trim();

			//有效License文件路径需要去除，因为WPF不能区分
			int nLicPos = -1;
			int nDelHeadPos = -1;
			string strLicPath = "C:\\flexlm\\license.dat";
			// Removes the fixed local license file path from the list, then removes the first ';'.
			// Example: "PATH;p@a;q@b" becomes ";p@a;q@b" and then "p@a;q@b".
			nLicPos = strLicServerIP.IndexOf(strLicPath);
			g_strLicServerIP = strLicServerIP;
			if (nLicPos != -1)
			{
              g_strLicServerIP = strLicServerIP.Remove(nLicPos, strLicPath.Length);
			  //delete the first ';'
			  nDelHeadPos = g_strLicServerIP.IndexOf(";");
			  if (nDelHeadPos != -1)
			  {
			     g_strLicServerIP = g_strLicServerIP.Remove(nDelHeadPos, 1);
			  }
			}

			//check if there are more than one license server
			int pos = g_strLicServerIP.IndexOf(";");
			// Splits at the first ';'. "p@a;q@b" gives primary "p@a" and backup "q@b"; without ';'
			// there is no backup.
			bool b_HasMore = (pos != -1);
			string strBackupServerIP = "";
			if(b_HasMore)
			{
				strBackupServerIP = g_strLicServerIP.Substring(pos + 1);
				g_strLicServerIP = g_strLicServerIP.Substring(0, pos);
			}


			if (bIsSoftAuth)
			{
				if (g_IsNetWork == 1)//网络授权方式
				{
					// The port is prefixed only when the address has no '@' already. Example: port
					// "1234" with "srv" shows "1234@srv", and "p@a" is shown as is.
					if (!string.IsNullOrEmpty(strLicServerPort) && (g_strLicServerIP.IndexOf('@') == -1))
					{
						TextBox_SeverIP.Text = strLicServerPort + "@" + g_strLicServerIP;
					}
					else
					{
						TextBox_SeverIP.Text = g_strLicServerIP;
					}
					if(b_HasMore)
					{
						TextBox_ServerIP1.IsEnabled = true;
						// A backup that begins with '@' has that character dropped, e.g. "@srv"
						// shows "srv".
						if (strBackupServerIP.IndexOf('@') == 0)
						{
							TextBox_ServerIP1.Text = strBackupServerIP.Substring(1);
						}
						else
						{
							TextBox_ServerIP1.Text = strBackupServerIP;
						}
					}
					else
					{
						TextBox_ServerIP1.IsEnabled = false;
						TextBox_ServerIP1.Text = "";
					}
				}
			}
			else//单机锁
			{
				// The dongle box is filled only in network-dongle mode. It uses the trimmed port,
				// unlike the software branch, which tests the untrimmed argument.
				if (g_IsDongleNetWork == 1)//单机锁网络授权方式
				{
					if (!string.IsNullOrEmpty(g_strLicServerPort))
					{
						TextBox_SeverIPDongle.Text = g_strLicServerPort + "@" + g_strLicServerIP;
					}
					else
					{
						TextBox_SeverIPDongle.Text = g_strLicServerIP;
					}
				}
			}
		}

        /// <summary>
        /// Always shows the network panel; only the value 1 also locks Activate/Return and shows
        /// Done.
        /// </summary>
        public void SetIsNetWork(int nNetWork)
        {
			g_IsNetWork = nNetWork;
			ResetGridDisplay(VisibleObject.IsNetWork);
			if (nNetWork == 1)
			{
				ButtonActivate.IsEnabled = false;
				ButtonActivate.Visibility = Visibility.Hidden;
				ButtonReturn.IsEnabled = false;
				ButtonDone.Visibility = Visibility.Visible;
			}
		}

        /// <summary>
        /// Unlike SetIsNetWork, this locks the buttons and shows Done for any value.
        /// </summary>
        public void SetIsDongleNetWork(int nNetWork)
        {
			g_IsDongleNetWork = nNetWork;
			ResetGridDisplay(VisibleObject.NetworkDongle);
			ButtonActivate.IsEnabled = false;
			ButtonActivate.Visibility = Visibility.Hidden;
			ButtonReturn.IsEnabled = false;
			ButtonDone.Visibility = Visibility.Visible;
		}

        /// <summary>
        /// Only stores the value; it appears on screen when SetSoftAuthedInfomation or the netty
        /// enquiry runs.
        /// </summary>
        public void SetProductEdition(string strProductEdition)
        {
            g_strProductEdition = strProductEdition;
        }

        /// <summary>
        /// Only stores the licensee; SetSoftAuthedInfomation later copies it into the panel.
        /// </summary>
        public void SetLicenseTo(string strLicenseTo)
        {
            g_strLicenseTo = strLicenseTo;
        }

        /// <summary>
        /// Adds a feature name and display name to the activation page's feature list. Input with
        /// either name empty is ignored.
        /// </summary>
        public void SetSvrFeatureInfo(string strFeatName, string strFeatDispName)
        {
			if (string.IsNullOrEmpty(strFeatName) || string.IsNullOrEmpty(strFeatDispName)) return;

			// Removes the four characters starting at the first "20" when that many remain.
			// Example: "ABC20XYZ" becomes "ABCZ".
			int nPos = strFeatDispName.IndexOf("20");
			if (nPos != -1 && strFeatDispName.Length >= nPos + 4)
			{
				strFeatDispName = strFeatDispName.Remove(nPos, 4);
			}

			try
			{
				LicenseInfo feat = new LicenseInfo();
				feat.FeatureName = strFeatName;
				feat.FeatureDisplay = strFeatDispName;
				ActivationPage activePage;
				// A null stored page makes GetType throw, and the catch below drops the feature.
				if (g_oActivePageObj.GetType() == typeof(ActivationPage))
				{
					activePage = g_oActivePageObj as ActivationPage;//聚合属性窗口无需改动
				}
				else
				{
					activePage = new ActivationPage();
				}
				activePage.g_SvrFeatAndNameList.Add(feat);//添加特性到特性列表
			}
			catch
			{
				// Any failure, including a null page, is swallowed, so the feature is skipped with
				// no notice.
				return;
			}
		}

        /// <summary>
        /// Both forwarders send the native value through the center with no specific target page.
        /// </summary>
        public void SetShortCodeReq(string strShortCode)
        {
            m_MsgCenter.SendMessage(null, null, MsgType.WapToPage_PAGE4_SHORTCODE, strShortCode, null);
        }

        public void SetRegAuthUserCode(string strUserCode)
        {
            m_MsgCenter.SendMessage(null, null, MsgType.WapToPage_RegKeyInputRegCode, strUserCode, null);
        }

        /// <summary>
        /// With only a product id, stores it and sends it, with the user info, to the active page.
        /// With a license code, it fills and shows the dongle panel. With neither, it returns
        /// before anything is stored.
        /// </summary>
        public void SetDongleAuthedInfomation(string strProductID, string strLicenceCode, string strProductType, string strUserInfo)
        {
			// Early return: g_strDongleUserInfo is not updated in this case.
			if (string.IsNullOrEmpty(strProductID) && string.IsNullOrEmpty(strLicenceCode)) return;

			// Product id present but no license code: the panel is not switched and the edition
			// and license code stay as they were.
			if (!string.IsNullOrEmpty(strProductID) && string.IsNullOrEmpty(strLicenceCode))
			{
				//Set StrsObj
				g_strDongleProdCode = strProductID;
				m_MsgCenter.SendMessage(null, g_oActivePageObj, MsgType.WpfToPage_UsbkeyProductId, strProductID, strUserInfo);
			}
			else
			{
				//Set StrsObj
				g_strProductEdition = strProductType;
				g_strDongleProdCode = strProductID;
				g_strDongleLicenseCode = strLicenceCode;

				//Display
				ResetGridDisplay(VisibleObject.Dongle);
				// The licensee name is taken only from user info longer than 10 characters. The
				// text before the first splitter is used, "**" when the info ends with "**" and
				// "-" otherwise. If no splitter is found, the previous g_strLicenseTo is kept.
				if (strUserInfo.Length > 10)
				{
					//ZWCAD Product "-" and ODA "**" has different user info splitter
					string strSplit = "";
					if (strUserInfo.EndsWith("**"))
					{
						strSplit = "**";
					}
					else
					{
						strSplit = "-";
					}

					// Example: "Some Company-12345" does not end with "**", so it splits on "-"
					// and the licensee becomes "Some Company".
					int nSplitPos = strUserInfo.IndexOf(strSplit);
					if (nSplitPos != -1)
					{
						g_strLicenseTo = strUserInfo.Substring(0, nSplitPos);
					}
				}
				tb_DongleActivateValue.Text = g_strDongleLicenseCode;
				tb_DongleProVerValue.Text = g_strProductEdition;
				tb_DongleProductValue.Text = g_strDongleProdCode;
				tb_DongleLicenseToValue.Text = g_strLicenseTo;
				ButtonActivate.Visibility = Visibility.Hidden;
				ButtonReturn.Visibility = Visibility.Hidden;
				ButtonDone.Visibility = Visibility.Visible;
			}

			// Stored on both paths that get past the first return.
			g_strDongleUserInfo = strUserInfo;
		}

        /// <summary>
        /// Records that an ASR license exists and fills its panel. The panel is made visible only
        /// when bIsASRIdentityFree is true; a blank edition or a day count of 0 or less changes
        /// nothing.
        /// </summary>
        public void SetASRIdentityFreeAuthedInfomation(string strProductEdition, int iExpireDays, bool bIsASRIdentityFree)
        {
            if (string.IsNullOrEmpty(strProductEdition) || iExpireDays <= 0) return;

            // This flag makes registration returns and going back from activation switch to the
            // ASR panel.
            g_bHasASRIdentityFreeLicense = true;
            if (bIsASRIdentityFree) ResetGridDisplay(VisibleObject.ASRIdentityFree);

            tb_ASRProVerValue.Text = strProductEdition;
            tb_ASRExpireValue.Text = iExpireDays.ToString();
        }

        /// <summary>
        /// Shows the tip as a modal message; errors while showing it are swallowed.
        /// </summary>
        public void SetFeatureNoMatchApplicationTip(string strTip, int nNoMatch, int nAcitvedWay)
        {
            try
            {
                Message dlg = new Message(strTip);

                // -1 centers the message on screen with no owner; any other value centers it over
                // this window.
                if (nAcitvedWay == -1)
                {
                    dlg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                }
                else
                {
                    dlg.Owner = this;
                    dlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                }
                dlg.ShowDialog();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the registration panel in both cases. nAuthed 1 sets the kind to Reg with Return
        /// enabled; any other value resets to Single, clears the fields and enables Activate.
        /// </summary>
        public void SetRegisterInfo(string strUserCode, string strProducEdition, int nAuthed)
        {
			if (nAuthed == 1)//true
			{
				g_nAuthedType = (int)ZwAuthType.Reg;
				tb_RegisterUserCode.Text = strUserCode;
			    tb_RegisterProductVersion.Text = strProducEdition;
				ResetGridDisplay(VisibleObject.RegisterBorder);
				ButtonActivate.Visibility = Visibility.Visible;
				ButtonActivate.IsEnabled = false;
				ButtonReturn.Visibility = Visibility.Visible;
				ButtonReturn.IsEnabled = true;
			}
			else
			{
				g_nAuthedType = (int)ZwAuthType.Single;
				tb_RegisterUserCode.Text = "";
				tb_RegisterProductVersion.Text = "";
				ResetGridDisplay(VisibleObject.RegisterBorder);
				ButtonActivate.Visibility = Visibility.Visible;
				ButtonActivate.IsEnabled = true;
				ButtonReturn.Visibility = Visibility.Visible;
				ButtonReturn.IsEnabled = false;
			}
		}
        #endregion


		/// <summary>
		/// 软件授权返回授权执行码
		/// </summary>
		/// <returns></returns>
		public int GetAppExitCode()
		{
			// Stays 0 until a nonzero PageToWpf_ReturnAppExitCode arrives; later zeros do not
			// reset it.
			return g_nExitCode;
		}


        #region 枚举定义

        /// <summary>
        /// Keys for ResetGridDisplay; each value selects the one border that stays visible.
        /// </summary>
        public enum VisibleObject
        {
            Single,
            IsNetWork,
            Dongle,
            NetworkDongle,
            RegisterBorder,
            ASRIdentityFree
        }

        #endregion
    }
}
