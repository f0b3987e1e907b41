/*
 * License repair page. Its constructor registers with the shared message center and subscribes to
 * the reply messages it needs. It then sends three notices that announce the page and ask for the
 * serial numbers and the license server. Replies come back through OnMessage, which stores them in
 * the g_ fields and updates the view. The fulfillment type from ID_Get_ExpireType_Done picks one
 * of three panels: offline request and response files, borrowing from a license server, or short
 * codes. Each panel's buttons check their inputs, mark bad fields with the error style and send a
 * request message; a repair outcome arrives as ID_Repair_Result.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using ZwAuthBase;
using System.IO;
using Microsoft.Win32;
using ZwActivation.Properties;

namespace ZwActivation
{
    /// <summary>
    /// Repair.xaml 的交互逻辑
    /// </summary>
    public partial class Repair : System.Windows.Controls.Page, IZwWpfMsg
    {
        private ActivationNavigationFrame parentWindow;
        private CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;

        /// <summary>
        /// Set by ID_GetSN_Done and passed as wParam of every repair request and of the borrow
        /// request, so it stays empty until that reply arrives.
        /// </summary>
        private string g_strFulfillmentID = "";
        private string g_strEntitlementID = "";
        /// <summary>
        /// Name and success flag of the request file reported by ID_SaveOAF_Done; the flag only
        /// ever moves from false to true.
        /// </summary>
        private string g_strReqFile = "";
        private bool g_bGeneratedFile = false;

        /// <summary>
        /// Set when a repair result reports 1 and never reset, so after one success every later
        /// result also takes the success path.
        /// </summary>
        private bool g_bRepaired = false;
        private string g_strResult = "";
        /// <summary>
        /// Decided once in the constructor and used only to choose the licensing center link text.
        /// </summary>
        private bool g_bIsChinese = false;

        /// <summary>
        /// Host and port from ID_GetLicenseServer_Done; the borrow request is built from these
        /// fields, not from the text boxes.
        /// </summary>
        private string g_strLicServerIP = "";
        private string g_strLicServerPort = "";

        /// <summary>
        /// Fulfillment type from ID_Get_ExpireType_Done; 0 until then, which ResetDisplay treats
        /// like 6.
        /// </summary>
        private int g_nFulFillType = 0;

        #region 构造函数
        public Repair()
        {
            this.InitializeComponent();

            // 加入消息处理队列
            m_MsgCenter.RegistObject(this, (int)MsgPriority.Normal, 50);

            // 订阅消息
            m_MsgCenter.SubscribeMsg(this, MsgType.ID_Repair_Result);
            // Subscriptions are made before the notices below, so replies to those notices have a
            // subscriber in place.
            m_MsgCenter.SubscribeMsg(this, MsgType.ID_SaveOAF_Done);
            m_MsgCenter.SubscribeMsg(this, MsgType.ID_GetSN_Done);
            m_MsgCenter.SubscribeMsg(this, MsgType.ID_GetLicenseServer_Done);
            m_MsgCenter.SubscribeMsg(this, MsgType.ID_Get_ExpireType_Done);
            m_MsgCenter.SubscribeMsg(this, MsgType.ID_Generate_Repair_Short_Code);
            
            // Each notice passes this page as wParam.
            m_MsgCenter.SendMessage(null, null, MsgType.ID_Note_Page_Repair, this, null);
            m_MsgCenter.SendMessage(null, null, MsgType.ID_Notify_SN, this, null);
            m_MsgCenter.SendMessage(null, null, MsgType.ID_Notify_LicenseServer, this, null);

            // The resource culture wins when set: set to en-US, the page is not Chinese even on a
            // zh-CN thread. Only when it is null does the thread culture decide.
            if (Properties.ZwAuthResources.Culture != null && Properties.ZwAuthResources.Culture.Name.Equals("zh-CN"))
            {
                g_bIsChinese = true;
            }
            else if (Properties.ZwAuthResources.Culture == null && System.Threading.Thread.CurrentThread.CurrentCulture.Name.Equals("zh-CN"))
            {
                g_bIsChinese = true;
            }
            else
            {
                g_bIsChinese = false;
            }

            if (g_bIsChinese)
            {
                try
                {
                    // Only the displayed inline text is replaced; ZwLicCenter_Click opens the
                    // address stored in Tag, which stays as it was.
                    this.ZwLicCenter.Inlines.Clear();
                    this.ZwLicCenter.Inlines.Add("http://licensing.example:8888/flexnet/operationsportal"); 
                }
                catch
                {
                }
            }

            // 填写
            string strEntitlementID = g_strEntitlementID;
            // Runs only if ID_GetSN_Done has filled the field by this point. The ID is read as
            // 4-character groups at offsets 0, 5, 10, 15 and 20, so
            // "AAAA-BBBB-CCCC-DDDD-EEEE-FFFF" puts AAAA to EEEE into no7 to no11. It needs at
            // least 24 characters or Substring throws.
            if (strEntitlementID.Trim().Length > 0)
            {
                //xml格式v1.20
                no7.Text = strEntitlementID.Substring(0, 4);
                no8.Text = strEntitlementID.Substring(5, 4);
                no9.Text = strEntitlementID.Substring(10, 4);
                no10.Text = strEntitlementID.Substring(15, 4);
                no11.Text = strEntitlementID.Substring(20, 4);
                // The sixth group is masked with four characters, which still passes the length
                // check in ButtonOffGenerate_Click.
                no12.Text = "****";


            }

            // Default title formatted with the program version; a non-empty OEM title replaces it,
            // and any OEM lookup error keeps the default.
            WindowTitle = string.Format(ZwActivation.Properties.ZwAuthResources.ID_Repair_Title, ZwActivationResource.ProgramVersionSring);
            
            try
            {
                ZwCustomRes cstRes = new ZwCustomRes();
                string str_cst = cstRes.GetOEMString(Convert.ToInt32(ZwCustomRes.ZwOemRes.IDS_ZWCAD_OEM_AUTHDIALOG_REPAIR_TITLE).ToString());
                if (!string.IsNullOrEmpty(str_cst))
                {
                    WindowTitle = str_cst;
                }
            }
            catch
            {
            }

        }
        #endregion

        //////////////////////////////////////////////////////////////////////////
        #region 属性
        public ActivationNavigationFrame ParentWindow
        {
            get { return this.parentWindow; }
            set { this.parentWindow = value; }
        }
        #endregion

        //////////////////////////////////////////////////////////////////////////
        #region 文字框事件处理
        private void tb_response_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Acts only while the box shows the error border. The brush is compared by reference
            // against the resource instance SetErrorBoxEffect assigned.
            if ((sender as TextBox).BorderBrush == (this.FindResource("ErrorBoxBorderBrush") as SolidColorBrush))
            {
                if ((sender as TextBox).Text.Trim() != "")
                {
                    // A missing file changes nothing. An existing file hides the not-found
                    // message.
                    if (System.IO.File.Exists(tb_response.Text))
                    {
                        tb_response_error2.Visibility = Visibility.Hidden;

                        // Case-insensitive suffix check on the whole text, so any name ending in
                        // xml passes. Only then is the error style cleared and the wrong-type
                        // message hidden.
                        if (tb_response.Text.ToLower().EndsWith("xml"))
                        {
                            ClearErrorBoxEffect(sender);
                            tb_response_error1.Visibility = Visibility.Hidden;
                        }
                        else
                        {
                            tb_response_error1.Visibility = Visibility.Visible;
                        }
                    }
                }
            }
        }
        #endregion

        //////////////////////////////////////////////////////////////////////////
        #region 离线修复按钮响应事件处理
        private void ButtonOffGenerate_Click(object sender, RoutedEventArgs e)
        {           
            // All six boxes must hold exactly four characters. Otherwise all six are marked,
            // including the ones that are valid.
            if (no7.Text.Length == 4 && no8.Text.Length == 4 && no9.Text.Length == 4 && no10.Text.Length == 4 && no11.Text.Length == 4 && no12.Text.Length == 4 )           
            {
                //生成修改请求文件XML
                m_MsgCenter.SendMessage(null, null, MsgType.ID_Create_RepairRequest, g_strFulfillmentID, null);
            }
            else
            {
                SetErrorBoxEffect(no7);
                SetErrorBoxEffect(no8);
                SetErrorBoxEffect(no9);
                SetErrorBoxEffect(no10);
                SetErrorBoxEffect(no11);
                SetErrorBoxEffect(no12);
            }
        }

        private void ZwLicCenter_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens whatever Tag holds; a null Tag or a failed launch is swallowed.
                System.Diagnostics.Process.Start(ZwLicCenter.Tag.ToString());
            }
            catch
            {

            }
        }

        private void ButtonResponse_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();

            dlg.CheckFileExists = true;
            dlg.FileName = "responseXML.xml";
            dlg.Title = "Locate Response XML File";
            dlg.Multiselect = false;
            dlg.Filter = "Response XML File(*.xml)|*.xml||";
            // ShowDialog returns null or false when cancelled; only an explicit true copies the
            // chosen path into the box.
            bool? dialog = dlg.ShowDialog();
            if (dialog == true)
            {
                tb_response.Text = dlg.FileName;
            }         
        }

        /// <summary>
        /// Close and Back behave the same: both just close the hosting window.
        /// </summary>
        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            this.ParentWindow.Close();
        }
        private void ButtonBack_Click(object sender, RoutedEventArgs e)
        {
            this.ParentWindow.Close();
        }
        void SetErrorBoxEffect(object sender)
        {
            (sender as UIElement).Effect = (this.FindResource("ErrorBoxShadowEffect") as DropShadowEffect);

            // Types are compared exactly, so a subclass of TextBox or ComboBox gets the shadow but
            // keeps its normal border.
            if (sender.GetType() == typeof(TextBox))
            {
                (sender as TextBox).BorderBrush = (this.FindResource("ErrorBoxBorderBrush") as SolidColorBrush);
            }
            else if (sender.GetType() == typeof(ComboBox))
            {
                (sender as ComboBox).BorderBrush = (this.FindResource("ErrorBoxBorderBrush") as SolidColorBrush);
            }
        }

        /// <summary>
        /// Undoes SetErrorBoxEffect by removing the shadow and restoring the TextBoxBorder brush,
        /// with the same exact-type rule.
        /// </summary>
        void ClearErrorBoxEffect(object sender)
        {
            (sender as UIElement).Effect = null;

            if (sender.GetType() == typeof(TextBox))
            {
                (sender as TextBox).BorderBrush = (this.FindResource("TextBoxBorder") as SolidColorBrush);
            }
            else if (sender.GetType() == typeof(ComboBox))
            {
                (sender as ComboBox).BorderBrush = (this.FindResource("TextBoxBorder") as SolidColorBrush);
            }
        }

        private void ButtonOffOK_Click(object sender, RoutedEventArgs e)
        {
            bool bCheck = true;

            // Checks run in order: empty, missing file, wrong suffix. The first failure marks the
            // box, focuses it and shows at most one of the two error messages.
            if (tb_response.Text.Trim() == "")
            {
                SetErrorBoxEffect(tb_response);
                bCheck = false;
                tb_response.Focus();
            }
            else
            {
                if (!System.IO.File.Exists(tb_response.Text))
                {
                    SetErrorBoxEffect(tb_response);
                    tb_response_error1.Visibility = Visibility.Hidden;
                    tb_response_error2.Visibility = Visibility.Visible;
                    bCheck = false;
                    tb_response.Focus();
                    tb_response.SelectAll();
                }
                else
                {
                    if (!tb_response.Text.ToLower().EndsWith("xml"))
                    {
                        SetErrorBoxEffect(tb_response);
                        tb_response_error2.Visibility = Visibility.Hidden;
                        tb_response_error1.Visibility = Visibility.Visible;
                        bCheck = false;
                        tb_response.Focus();
                        tb_response.SelectAll();
                    }
                }
            }

            if (bCheck)
            {
                //读取修改响应文件XML
                string strXMLName = tb_response.Text.Trim();
                // Only a path that passed all three checks is sent for loading.
                m_MsgCenter.SendMessage(null, null, MsgType.ID_Load_RepairResponse, strXMLName, null);
            }

        }

        private void ButtonBorrowOK_Click(object sender, RoutedEventArgs e)
        {
            bool bCheck = true;

            // Both checks always run, so two empty boxes are both marked; focus then ends on the
            // port box.
            if (TextBox_server.Text.Trim() == "")
            {
                SetErrorBoxEffect(TextBox_server);
                bCheck = false;
                TextBox_server.Focus();
            }
            if (TextBox_ServerPort.Text.Trim() == "")
            {
                SetErrorBoxEffect(TextBox_ServerPort);
                bCheck = false;
                TextBox_ServerPort.Focus();
            }
            if (bCheck)
            {
                // Built as port@host from the stored fields. For example, port 27000 and host
                // srv01 give "27000@srv01".
                string strLicenseServer = g_strLicServerPort+"@"+g_strLicServerIP;
                m_MsgCenter.SendMessage(null, null, MsgType.ID_Generate_BorrowLicense, g_strFulfillmentID,strLicenseServer);
            }
        }

        private void ButtonShortCodeOK_Click(object sender, RoutedEventArgs e)
        {
            bool bCheck = true;

            if (TextBox_InputRspCode.Text.Trim() == "")
            {
                SetErrorBoxEffect(TextBox_InputRspCode);
                bCheck = false;
                TextBox_InputRspCode.Focus();
            }
            if (bCheck)
            {
                // The trimmed response code is sent; a code made only of spaces is stopped by the
                // check above.
                m_MsgCenter.SendMessage(null, null, MsgType.ID_Load_Repair_Short_Code, TextBox_InputRspCode.Text.Trim(), null);
            }
        }

        private void Button_RepairShortCodeGenClick(object sender, RoutedEventArgs e)
        {
            // The code box is filled by the ID_Generate_Repair_Short_Code reply. Once it is
            // non-empty, this sends the same request as the offline generate button.
            if (TextBox_GenRepairCode.Text.Trim() == "")
            {
                SetErrorBoxEffect(TextBox_GenRepairCode);
            }
            else
            {
                m_MsgCenter.SendMessage(null, null, MsgType.ID_Create_RepairRequest, g_strFulfillmentID, null);
            }
        }
        #endregion
        /// <summary>
        /// Shows exactly one of the three panels: 4 shows the borrow panel, 2 the short-code panel,
        /// and 6 or any other value the offline panel.
        /// </summary>
        private void ResetDisplay(int fulFillType)
        {
            switch (fulFillType)
            {
                case 6:
                    GridOff.Visibility = Visibility.Visible;
                    GridBorrow.Visibility = Visibility.Hidden;
                    GridShortCode.Visibility = Visibility.Hidden;
                    break;
                case 4:
                    GridOff.Visibility = Visibility.Hidden;
                    GridBorrow.Visibility = Visibility.Visible;
                    GridShortCode.Visibility = Visibility.Hidden;
                    break;
                case 2:
                    GridOff.Visibility = Visibility.Hidden;
                    GridBorrow.Visibility = Visibility.Hidden;
                    GridShortCode.Visibility = Visibility.Visible;
                    break;
                default:
                    GridOff.Visibility = Visibility.Visible;
                    GridBorrow.Visibility = Visibility.Hidden;
                    GridShortCode.Visibility = Visibility.Hidden;
                    break;
            }
        }        
        #region 消息处理部分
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
            switch (nId) 
            {
                case MsgType.ID_Repair_Result:
                    // wParam is the message text. lParam must parse as an int, or int.Parse
                    // throws.
                    g_strResult = wParam.ToString();
                    int nResult = int.Parse(lParam.ToString());
                    if (nResult == 1)
                    {
                        g_bRepaired = true;
                    }
                    // On success the dialog is modal, so the window closes only after it is
                    // dismissed; then the wizard is told to move on with Cancel. On failure the
                    // page stays open for another try.
                    if (g_bRepaired)
                    {
                        Message mesDlg = new Message(g_strResult);
                        mesDlg.Owner = this.parentWindow;
                        mesDlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        mesDlg.ShowDialog();
                        this.parentWindow.Close();
                        //发送消息
                        m_MsgCenter.SendMessage(null, null, MsgType.ID_WizardForward, (int)WizardButtonType.Cancel, null);
                    }
                    else
                    {
                        Message mesDlg = new Message(g_strResult);
                        mesDlg.Owner = this.parentWindow;
                        mesDlg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        mesDlg.ShowDialog();
                    }
                    break;
                case MsgType.ID_SaveOAF_Done:
                    // The file name is recorded even when the save reported failure.
                    string strReqFileName = wParam.ToString();
                    int nSaved = int.Parse(lParam.ToString());
                    if (nSaved == 1)
                    {
                        g_bGeneratedFile = true;
                    }
                    g_strReqFile = strReqFileName;
                    break;
                case MsgType.ID_GetSN_Done:
                    // wParam carries the fulfillment ID and lParam the entitlement ID.
                    g_strFulfillmentID = wParam.ToString();
                    g_strEntitlementID = lParam.ToString();
                    break;
                case MsgType.ID_GetLicenseServer_Done:
                    g_strLicServerIP = wParam.ToString();
                    g_strLicServerPort = lParam.ToString();
                    // The boxes are filled and locked only if the type 4 reply came first.
                    // Otherwise the values are just stored and the boxes stay editable.
                    if (g_nFulFillType == 4)
                    {
                        if (!string.IsNullOrEmpty(g_strLicServerIP))
                        {
                            this.TextBox_server.Text = g_strLicServerIP;
                            this.TextBox_server.IsReadOnly = true;
                        }
                        if (!string.IsNullOrEmpty(g_strLicServerPort))
                        {
                            this.TextBox_ServerPort.Text = g_strLicServerPort;
                            this.TextBox_ServerPort.IsReadOnly = true;
                        }
                    }
                    break;
                case MsgType.ID_Generate_Repair_Short_Code:
                    TextBox_GenRepairCode.Text = wParam.ToString();
                    break;
                case MsgType.ID_WizardQuit:
                    // Removes this page's subscriptions from the center.
                    m_MsgCenter.UnSubscribeMsg(this);
                    break;
                case MsgType.ID_Get_ExpireType_Done:
                    // Convert.ToInt32 turns a null wParam into 0, which selects the default
                    // offline panel.
                    g_nFulFillType = Convert.ToInt32(wParam);
                    ResetDisplay(g_nFulFillType);
                    break;
            }
        }

        #endregion
    }
}
