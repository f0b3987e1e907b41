/*
 * Drives the activation page: each button checks its input boxes, marks bad ones with the red
 * error style, and sends a request through the shared message center. The window's reply comes
 * back through OnMessage. Replies that carry license details only set fields; ShowSuccess and
 * ShowFinish first enquire those fields and then move the parent frame to the success or finish
 * page. SendRequest records the last request so that a failed result can send the matching back
 * message once the user closes the notice. The page registers and subscribes in its constructor
 * and drops its subscriptions on WpfToPage_Exit.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using Microsoft.Win32;
using ZwAuthBase;
using ZwActivation.Properties;

namespace ZwActivation
{
    /// <summary>
    /// 激活页面：联机、脱机、借用、网络、加密锁、注册码和短码激活
    /// </summary>
    public partial class ActivationPage : System.Windows.Controls.Page, IZwWpfMsg
    {
        /// <summary>
        /// Must be set through ParentWindow before ButtonClose_Click, ShowSuccess, ShowFinish or
        /// ShowMessage run, because they dereference it.
        /// </summary>
        private ActivationNavigationFrame parentWindow;
        /// <summary>
        /// The single center held by ZwWpfHelp, so the page and every other registered object
        /// exchange messages through the same registry.
        /// </summary>
        private CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;

        /// <summary>
        /// 授权服务器的特性列表；窗口的 SetSvrFeatureInfo 向其中添加，列表框随之显示
        /// </summary>
        public ObservableCollection<LicenseInfo> g_SvrFeatAndNameList = new ObservableCollection<LicenseInfo>();

        /// <summary>
        /// 最近一次发出的激活请求，决定失败提示关闭后回送的消息
        /// </summary>
        MsgType g_nLastRequest = MsgType.PageToWpf_ActiveFulfillmtId;
        /// <summary>
        /// Filled by WpfToPage_UsbkeyProductId. When non-empty, the dongle button sends the
        /// UsbkeyFulfillmtIdInfo request carrying it instead of the plain UsbkeyFulfillmtId one.
        /// </summary>
        string g_strDongleUserInfo = "";
        /// <summary>
        /// Set only when the online OK button sees a non-empty license-to box. ShowSuccess shows
        /// whatever value it last held, which is empty by default.
        /// </summary>
        string g_strLicenseTo = "";

        // 窗口应答的授权信息，填写激活成功、完成页面
        string g_strEntitlementID = "";
        string g_strProductEdition = "";
        string g_strExpiration = "";
        string g_strState = "";
        string g_strDongleProdCode = "";
        string g_strDongleLicenseCode = "";
        /// <summary>
        /// Answered by WpfToPage_AuthedType. ShowSuccess compares it with DongleAuth and Reg to
        /// pick a grid; any other value shows the common grid.
        /// </summary>
        int g_nAuthedType = (int)ZwAuthType.Single;

        #region 构造函数
        public ActivationPage()
        {
            // Merged before InitializeComponent so the error-box keys that SetErrorBoxEffect looks
            // up with FindResource are present for the whole page.
            this.Resources.MergedDictionaries.Add(ZwAuthStyle.GetResource());
            this.InitializeComponent();

            // 加入消息处理队列，订阅窗口广播的消息
            m_MsgCenter.RegistObject(this, (int)MsgPriority.Normal, 50);
            // The registration just made is what lets anything reach the page, because the center
            // only delivers to registered objects, even as an explicit target. Only these four
            // broadcasts are subscribed. Other window answers reach the page when sent with it as
            // target, or when nobody subscribed to that message and the center falls back to every
            // registered object.
            m_MsgCenter.SubscribeMsg(this, MsgType.WpfToPage_FilePath);
            m_MsgCenter.SubscribeMsg(this, MsgType.WapToPage_PAGE4_SHORTCODE);
            m_MsgCenter.SubscribeMsg(this, MsgType.WapToPage_RegKeyInputRegCode);
            m_MsgCenter.SubscribeMsg(this, MsgType.WpfToPage_Exit);

            // 通知窗口当前激活页面，并取得授权服务器
            m_MsgCenter.SendMessage(null, null, MsgType.PageToWpf_Active_Frame, this, null);
            // Both announcements pass the page itself as wParam. The answer to this enquiry,
            // WpfToPage_NettyPath, copies the known server and port into both the network boxes
            // and the borrow boxes.
            m_MsgCenter.SendMessage(null, null, MsgType.PageToWpf_EnquireNettyPath, this, null);

            // Bound to the observable list so that features the window adds appear without further
            // code here.
            lb_SvrFeat.ItemsSource = g_SvrFeatAndNameList;
            // The program version is the single format argument to ID_Activate_Title.
            this.WindowTitle = string.Format(ZwAuthResources.ID_Activate_Title, ZwActivationResource.ProgramVersionSring);
        }
        #endregion

        #region 属性
        public ActivationNavigationFrame ParentWindow
        {
            get { return this.parentWindow; }
            set { this.parentWindow = value; }
        }
        #endregion

        #region 按钮响应事件处理
        private void ButtonOnOK_Click(object sender, RoutedEventArgs e)
        {
            // Six serial boxes of exactly four characters each; all six are checked and marked
            // before the method gives up.
            TextBox[] arrSerial = { no1, no2, no3, no4, no5, no6 };
            if (!CheckFields(4, arrSerial)) return;

            // 授权给可不填
            if (tb_licenseto.Text.Trim() != "")
            {
                g_strLicenseTo = tb_licenseto.Text.Trim();
                // Sent before the request, so it precedes the activation message in delivery
                // order.
                m_MsgCenter.SendMessage(null, null, MsgType.PageToWpf_PAGE1_BACK, g_strLicenseTo, null);
            }
            // Example: boxes ABCD, EFGH, IJKL, MNOP, QRST and UVWX become
            // "ABCD-EFGH-IJKL-MNOP-QRST-UVWX".
            SendRequest(MsgType.PageToWpf_ActiveFulfillmtId, JoinSerial(arrSerial), null);
        }

        private void OnlineHelp_Click(object sender, RoutedEventArgs e)
        {
            m_MsgCenter.SendMessage(null, null, MsgType.PageToWpf_OnLineHelpClick, null, null);
        }

        private void ButtonGenerate_Click(object sender, RoutedEventArgs e)
        {
            // 生成的请求文件路径由 WpfToPage_FilePath 送回
            TextBox[] arrSerial = { no7, no8, no9, no10, no11, no12 };
            // Same serial rule as the online button, using the offline tab's six boxes.
            if (CheckFields(4, arrSerial)) SendRequest(MsgType.PageToWpf_OfflineLicFulfillmtId, JoinSerial(arrSerial), null);
        }

        private void OfflineHelp_Click(object sender, RoutedEventArgs e)
        {
            m_MsgCenter.SendMessage(null, null, MsgType.PageToWpf_OfflineHelpClick, null, null);
        }

        private void ButtonResponse_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // The dialog refuses names of missing files, but a path typed straight into
            // tb_response is still checked by CheckResponseFile.
            dlg.CheckFileExists = true;
            dlg.FileName = "responseXML.xml";
            dlg.Title = "Locate Response XML File";
            dlg.Multiselect = false;
            dlg.Filter = "Response XML File(*.xml)|*.xml||";
            // ShowDialog returns a nullable bool, so only an explicit true counts; a cancelled
            // dialog leaves the box unchanged.
            if (dlg.ShowDialog() == true)
            {
                // Setting Text raises tb_response_TextChanged, which re-checks the file if the box
                // is currently marked as an error.
                tb_response.Text = dlg.FileName;
            }
        }

        private void ButtonOffOK_Click(object sender, RoutedEventArgs e)
        {
            // Sends the trimmed path only after it passes the empty, exists and xml checks.
            if (CheckResponseFile()) SendRequest(MsgType.PageToWpf_RspFilename, tb_response.Text.Trim(), null);
        }

        /// <summary>
        /// Effect is non-null only while SetErrorBoxEffect marks the box. So errors first appear on
        /// submit and then clear live as the user types a valid path.
        /// </summary>
        private void tb_response_TextChanged(object sender, TextChangedEventArgs e)
        {
            // 只在已标出错误时重新检查
            if (tb_response.Effect != null) CheckResponseFile();
        }

        private void ButtonBorrowOK_Click(object sender, RoutedEventArgs e)
        {
            TextBox[] arrSerial = { no13, no14, no15, no16, no17, no18 };
            // The non-short-circuit & makes sure the server box is marked even when the serial
            // boxes already failed.
            if (!(CheckFields(4, arrSerial) & CheckFields(0, tb_server_borrow))) return;

            // Example: a blank port and server srv1 give "27000@srv1", sent as lParam beside the
            // joined serial.
            string strLicServer = GetPort(tb_port_borrow) + "@" + tb_server_borrow.Text.Trim();
            SendRequest(MsgType.PageToWpf_TryOfflineFulfillmtIdAndLicserver, JoinSerial(arrSerial), strLicServer);
        }

        private void ButtonQuery_Click(object sender, RoutedEventArgs e)
        {
            // A blank server stops the query and marks the box.
            if (!CheckFields(0, tb_server)) return;

            // 窗口把查到的特性加入 g_SvrFeatAndNameList
            g_SvrFeatAndNameList.Clear();
            // The list was cleared first so it shows only features from this query. Server and
            // port, with the port defaulting to 27000, go out as wParam and lParam.
            m_MsgCenter.SendMessage(null, null, MsgType.PageToWpf_DisplayLicenceServer, tb_server.Text.Trim(), GetPort(tb_port));
            // Then names this page as the active one, passing the page itself.
            m_MsgCenter.SendMessage(null, null, MsgType.PageToWpf_ActiveFrame_Page3, this, null);
        }

        private void ButtonFloatOK_Click(object sender, RoutedEventArgs e)
        {
            // Only an explicit check counts; an indeterminate or unchecked box means no backup
            // server.
            bool bFloat = cb_float.IsChecked == true;
            // The backup box is validated only when the option is on, and & keeps both boxes
            // marked in one pass.
            if (!(CheckFields(0, tb_server) & (!bFloat || CheckFields(0, tb_server2)))) return;

            // "port@server"，勾选备用服务器时加 ";备用服务器"
            string strLicServer = GetPort(tb_port) + "@" + tb_server.Text.Trim();
            // Example: port 27001 and servers a and b give "27001@a;b". The backup server carries
            // no port of its own.
            if (bFloat) strLicServer += ";" + tb_server2.Text.Trim();
            m_MsgCenter.SendMessage(null, null, MsgType.PageToWpf_NettyPath, strLicServer, null);
            // The finish page shows the same combined string.
            ShowFinish(strLicServer);
        }

        private void ButtonDongleOK_Click(object sender, RoutedEventArgs e)
        {
            // Network dongle mode needs only a server and goes straight to the finish page. The
            // other mode needs a dongle code and sends a request whose result returns through
            // WpfToPage_ResultProcess1.
            if (rbNetworkDongle.IsChecked == true)
            {
                if (!CheckFields(0, tb_dongle_server)) return;
                m_MsgCenter.SendMessage(null, null, MsgType.PageToWpf_LicserverAndPort, tb_dongle_server.Text.Trim(), GetPort(tb_dongle_port));
                // Finish text example: a blank port and server d1 show "27000@d1".
                ShowFinish(GetPort(tb_dongle_port) + "@" + tb_dongle_server.Text.Trim());
            }
            else if (CheckFields(0, tb_dongle_code))
            {
                // 已知加密锁用户信息时一并送出
                if (g_strDongleUserInfo != "")
                {
                    SendRequest(MsgType.PageToWpf_UsbkeyFulfillmtIdInfo, tb_dongle_code.Text.Trim(), g_strDongleUserInfo);
                }
                else
                {
                    SendRequest(MsgType.PageToWpf_UsbkeyFulfillmtId, tb_dongle_code.Text.Trim(), null);
                }
            }
        }

        private void ButtonRegCodeOK_Click(object sender, RoutedEventArgs e)
        {
            // Only the registration code is required. The user code goes out untrimmed, as filled
            // earlier by WapToPage_RegKeyInputRegCode. A failed result for this request sends
            // PageToWpf_RegKeyMSGBAK rather than PageToWpf_PageMSGBAK.
            if (CheckFields(0, tb_regcode)) SendRequest(MsgType.PageToWpf_RegKeyRegCode, tb_usercode.Text, tb_regcode.Text.Trim());
        }

        private void ButtonShortCodeOK_Click(object sender, RoutedEventArgs e)
        {
            // The short response code is sent under PageToWpf_PAGE4_BACK. The code shown beside it
            // came from WapToPage_PAGE4_SHORTCODE.
            if (CheckFields(0, TbShortResponseCode)) SendRequest(MsgType.PageToWpf_PAGE4_BACK, TbShortResponseCode.Text.Trim(), null);
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            // Exit is announced before the frame closes, while the page and the frame are still
            // live.
            m_MsgCenter.SendMessage(null, null, MsgType.PageToWpf_Exit, this, null);
            this.parentWindow.Close();
        }
        #endregion

        #region 辅助函数
        /// <summary>
        /// 发出激活请求；结果由 WpfToPage_ResultProcess1 在本函数返回前送回
        /// </summary>
        private void SendRequest(MsgType nId, object wParam, object lParam)
        {
            // Recorded before sending because the result is handled inside SendMessage. Recording
            // it afterwards would let the failure branch in OnMessage read the previous request.
            g_nLastRequest = nId;
            m_MsgCenter.SendMessage(null, null, nId, wParam, lParam);
        }

        /// <summary>
        /// nLength 为 0 时要求非空，否则要求正好 nLength 个字符；不合格的输入框标红
        /// </summary>
        private bool CheckFields(int nLength, params TextBox[] arrBoxes)
        {
            // An empty list of boxes leaves this true, so the check passes.
            bool bAllValid = true;
            foreach (TextBox tb in arrBoxes)
            {
                string strText = tb.Text.Trim();
                // Example with nLength 4: " AB12 " trims to AB12 and passes, while ABC fails. With
                // nLength 0, any non-blank text passes.
                bool bValid = nLength == 0 ? strText != "" : strText.Length == nLength;
                SetErrorBoxEffect(tb, !bValid);
                // Every box is checked and styled even after one fails, because &= does not stop
                // the loop.
                bAllValid &= bValid;
            }
            return bAllValid;
        }

        /// <summary>
        /// 依次检查：非空、文件存在、以 xml 结尾
        /// </summary>
        private bool CheckResponseFile()
        {
            string strFile = tb_response.Text.Trim();
            // bExists is false for an empty path, so File.Exists is never called with it.
            bool bExists = strFile != "" && File.Exists(strFile);
            bool bXml = strFile.ToLower().EndsWith("xml");
            // A missing file shows error2, and an existing file without the xml ending shows
            // error1. An empty path shows neither label but still marks the box.
            tb_response_error2.Visibility = (strFile != "" && !bExists) ? Visibility.Visible : Visibility.Hidden;
            tb_response_error1.Visibility = (bExists && !bXml) ? Visibility.Visible : Visibility.Hidden;
            // The box is marked whenever the file is missing or not xml, which also arms
            // tb_response_TextChanged.
            SetErrorBoxEffect(tb_response, !(bExists && bXml));
            return bExists && bXml;
        }

        private void SetErrorBoxEffect(TextBox tb, bool bError)
        {
            // FindResource searches this page's resources, including the merged dictionary, and
            // throws if a key is absent. Setting Effect back to null is what
            // tb_response_TextChanged tests.
            tb.Effect = bError ? FindResource("ErrorBoxShadowEffect") as DropShadowEffect : null;
            tb.BorderBrush = FindResource(bError ? "ErrorBoxBorderBrush" : "TextBoxBorder") as SolidColorBrush;
        }

        private static string JoinSerial(TextBox[] arrBoxes)
        {
            // Trims each box and joins the parts with hyphens, e.g. "AB12" and "CD34" give
            // "AB12-CD34".
            return string.Join("-", arrBoxes.Select(tb => tb.Text.Trim()));
        }

        /// <summary>
        /// 端口为空时取 27000
        /// </summary>
        private static string GetPort(TextBox tb)
        {
            // Any non-blank text passes through trimmed and unvalidated, e.g. " 27001 " gives
            // "27001".
            return tb.Text.Trim() == "" ? "27000" : tb.Text.Trim();
        }

        /// <summary>
        /// 向窗口查询授权信息，应答在各次 SendMessage 返回前到达
        /// </summary>
        private void EnquireLicenseInfo()
        {
            // Each answer sets page fields in OnMessage. ProductVersion sets the entitlement ID,
            // Netty the edition and expiration, AuthedType the type and state,
            // UsbkeyFulfillmtIdInfo the dongle codes, and UsbkeyEdition the edition again.
            m_MsgCenter.SendMessage(null, null, MsgType.PageToWpf_EnquireProductVersion, this, null);
            m_MsgCenter.SendMessage(null, null, MsgType.PageToWpf_EnquireNetty, this, null);
            m_MsgCenter.SendMessage(null, null, MsgType.PageToWpf_EnquireAuthedType, this, null);
            m_MsgCenter.SendMessage(null, null, MsgType.PageToWpf_EnquireUsbkeyFulfillmtIdInfo, this, null);
            // Because it comes last, a WpfToPage_UsbkeyEdition answer replaces the edition set by
            // WpfToPage_Netty.
            m_MsgCenter.SendMessage(null, null, MsgType.PageToWpf_EnquireUsbkeyEdition, this, null);
        }

        /// <summary>
        /// 激活成功：按授权类型显示对应信息
        /// </summary>
        private void ShowSuccess()
        {
            // Runs first so the fields copied below hold this activation's answers rather than
            // defaults.
            EnquireLicenseInfo();
            ActivationSuccess success = new ActivationSuccess();
            success.ParentWindow = this.parentWindow;
            success.tb_ActivateID.Text = g_strEntitlementID;
            success.tb_product.Text = g_strProductEdition;
            success.tb_time.Text = g_strExpiration;
            success.tb_State.Text = g_strState;
            success.tb_person.Text = g_strLicenseTo;
            success.tb_LicenseCodeDongle.Text = g_strDongleLicenseCode;
            success.tb_productVersionDongle.Text = g_strProductEdition;
            success.tb_productIDDongle.Text = g_strDongleProdCode;
            // The user code is read from the registration box as it stands now, not from a stored
            // field.
            success.tb_UserCodeRegister.Text = tb_usercode.Text;
            success.tb_productVersionRegister.Text = g_strProductEdition;

            // Example: DongleAuth shows only GridDongle, Reg shows only GridRegister, and Single
            // or any other type shows only GridCommon.
            bool bDongle = g_nAuthedType == (int)ZwAuthType.DongleAuth;
            bool bReg = g_nAuthedType == (int)ZwAuthType.Reg;
            success.GridCommon.Visibility = (bDongle || bReg) ? Visibility.Collapsed : Visibility.Visible;
            success.GridDongle.Visibility = bDongle ? Visibility.Visible : Visibility.Collapsed;
            success.GridRegister.Visibility = bReg ? Visibility.Visible : Visibility.Collapsed;
            // Navigating replaces this page in the frame, but the page stays registered with the
            // center.
            this.parentWindow.Navigate(success);
        }

        /// <summary>
        /// 网络授权设置完成：显示服务器、产品和有效期
        /// </summary>
        private void ShowFinish(string strLicServer)
        {
            // Enquired first so the product and expiration lines hold the window's current
            // answers.
            EnquireLicenseInfo();
            ActivationFinish finish = new ActivationFinish();
            finish.ParentWindow = this.parentWindow;
            // Example: the server prefix resource followed by "27000@srv1".
            finish.tb_ip.Text = ZwAuthResources.ID_ActFin_tb_server + strLicServer;
            finish.tb_product.Text = ZwAuthResources.ID_ActFin_tb_product + g_strProductEdition;
            finish.tb_validdate.Text = g_strExpiration;
            this.parentWindow.Navigate(finish);
        }

        private void ShowMessage(string strInfo)
        {
            // A modal notice centred on the frame. ShowDialog blocks until it closes, so code
            // after a ShowMessage call runs only once the user dismisses it.
            Message mMSG = new Message(strInfo);
            mMSG.Owner = this.parentWindow;
            mMSG.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            mMSG.ShowDialog();
        }
        #endregion

        #region IZwWpfMsg成员
        /// <summary>
        /// Both interface senders forward to the shared center, so the page's own sends reach the
        /// same registry.
        /// </summary>
        public void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.SendMessage(sender, oTarget, nId, wParam, lParam);
        }

        public void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.PostMessage(sender, oTarget, nId, wParam, lParam);
        }

        public void OnMessage(MsgType nId, object wParam, object lParam)
        {
            // Called synchronously by the center, often while one of this page's own SendMessage
            // calls is still running.
            switch (nId)
            {
                case MsgType.WpfToPage_NettyPath:
                    // One answer fills both the network tab and the borrow tab.
                    tb_server.Text = tb_server_borrow.Text = Convert.ToString(wParam);
                    tb_port.Text = tb_port_borrow.Text = Convert.ToString(lParam);
                    break;
                // lParam must be non-null and parse as an integer, otherwise int.Parse throws.
                case MsgType.WpfToPage_FilePath:
                    // 只有生成成功(1)时才显示路径
                    if (int.Parse(lParam.ToString()) == 1)
                    {
                        tb_reqfile.Text = wParam.ToString();
                    }
                    break;
                case MsgType.WpfToPage_UsbkeyProductId:
                    tb_dongle_productid.Text = Convert.ToString(wParam);
                    // Storing the user info here switches the dongle button to the Info variant of
                    // its request.
                    g_strDongleUserInfo = Convert.ToString(lParam);
                    break;
                case MsgType.WapToPage_RegKeyInputRegCode:
                    tb_usercode.Text = Convert.ToString(wParam);
                    break;
                case MsgType.WapToPage_PAGE4_SHORTCODE:
                    TbShortCode.Text = Convert.ToString(wParam);
                    break;
                case MsgType.WpfToPage_ResultProcess1:
                    // 1 为激活成功，其余显示结果文字，关闭提示后通知窗口
                    if (int.Parse(lParam.ToString()) == 1)
                    {
                        ShowSuccess();
                    }
                    else
                    {
                        // Example: lParam 0 after a registration-code request shows the text and
                        // then sends PageToWpf_RegKeyMSGBAK. After any other request it sends
                        // PageToWpf_PageMSGBAK.
                        ShowMessage(wParam.ToString());
                        MsgType nBack = g_nLastRequest == MsgType.PageToWpf_RegKeyRegCode ? MsgType.PageToWpf_RegKeyMSGBAK : MsgType.PageToWpf_PageMSGBAK;
                        m_MsgCenter.SendMessage(null, null, nBack, null, null);
                    }
                    break;
                case MsgType.WpfToPage_ReturnLocalLic:
                    ShowMessage(wParam.ToString());
                    break;
                case MsgType.WpfToPage_ProductVersion:
                    // Only lParam is used; it becomes the entitlement ID on the success page.
                    g_strEntitlementID = Convert.ToString(lParam);
                    break;
                case MsgType.WpfToPage_Netty:
                    g_strProductEdition = Convert.ToString(wParam);
                    g_strExpiration = Convert.ToString(lParam);
                    break;
                case MsgType.WpfToPage_AuthedType:
                    // wParam must be a boxed int; unboxing a boxed value of another numeric type
                    // throws InvalidCastException.
                    g_nAuthedType = (int)wParam;
                    g_strState = Convert.ToString(lParam);
                    break;
                case MsgType.WpfToPage_UsbkeyFulfillmtIdInfo:
                    g_strDongleProdCode = Convert.ToString(wParam);
                    g_strDongleLicenseCode = Convert.ToString(lParam);
                    break;
                case MsgType.WpfToPage_UsbkeyEdition:
                    g_strProductEdition = Convert.ToString(wParam);
                    break;
                case MsgType.WpfToPage_Exit:
                    // The page stays registered, so messages aimed at it, and broadcasts nobody
                    // subscribed to, still reach it.
                    m_MsgCenter.UnSubscribeMsg(this);
                    break;
            }
        }
        #endregion
    }
}
