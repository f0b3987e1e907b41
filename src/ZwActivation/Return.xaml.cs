using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ZwAuthBase;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;
using System.Xml.XPath;
using System.IO;
using Microsoft.Win32;
using System.Resources;
using System.Threading;
using System.Security.Permissions;
using System.Security;
using System.Windows.Threading;
using System.Diagnostics;
using ZwActivation.Properties;

#pragma warning disable 1591

namespace ZwActivation
{
    /// <summary>
    /// This page provides functionality for users to return the license
    /// </summary>
    
    public partial class Return : System.Windows.Controls.Page, IZwWpfMsg
    {
        private ActivationNavigationFrame parentWindow;
        private CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;
        int SoftReturnMethod = 0;
        string g_strFulfillmentID = "";
        bool g_bReturned = false;
        string g_strResult = "";
        string g_strReqFile = "";
        bool g_bGeneratedFile = false;
        string g_strEntitlementID = "";
        string g_strLicServerIP = "";
        string g_strLicServerPort = "";
        int g_nFulfillmentTypeAuthed = 6;  //0 reserved 2 ElmShortCode 4 ElmBorrow 6 ElmConnected
        int g_nFlag = 1;
        bool g_bIsChinese = false;

        /// <summary>
        /// This is the initial function
        /// </summary>
        public Return()
        {
            this.InitializeComponent();

            // The page registers with the shared message center before subscribing, and it must be
            // registered before the requests below are sent.
            m_MsgCenter.RegistObject(this, 0, 50);

            //Message center initialization
            m_MsgCenter.SubscribeMsg(this, MsgType.IDP_SERVICERETURNCODERESULT);
            m_MsgCenter.SubscribeMsg(this, MsgType.IDP_REQUESTCODEFILE_RELATE);
            m_MsgCenter.SubscribeMsg(this, MsgType.IDP_ENTITLEMENTID_LICSERVERIP_RETURN);
            m_MsgCenter.SubscribeMsg(this, MsgType.IDP_FULFILLMENTID_LICSERVERIPPORT_RETURN);
            m_MsgCenter.SubscribeMsg(this, MsgType.IDP_SHORTRETURN);
            
            // These requests fill the g_ fields only through OnMessage replies. Whatever the
            // replies have not set by the next line keeps its default: empty strings, and
            // fulfillment type 6.
            m_MsgCenter.SendMessage(null, null, MsgType.IDLM_FULFILLMENTID_LICSERVERIPPORT, this, null);
            m_MsgCenter.SendMessage(null, null, MsgType.IDLM_RETURNREQFILE, this, null);
            m_MsgCenter.SendMessage(null, null, MsgType.IDLM_STARTGETNUMBERS, this, null);
             
            string strEntitlementID = g_strEntitlementID;
            // The offsets 0, 5, 10, 15 and 20 assume four-character groups joined by single
            // separators. An ID shorter than 24 characters, such as "AAAA-BBBB-CCCC-DDDD-EEE",
            // makes Substring throw here in the constructor.
            if (strEntitlementID.Trim().Length != 0)
            {
            no1.Text = strEntitlementID.Substring(0, 4);
            no2.Text = strEntitlementID.Substring(5, 4);
            no3.Text = strEntitlementID.Substring(10, 4);
            no4.Text = strEntitlementID.Substring(15, 4);
            no5.Text = strEntitlementID.Substring(20, 4);
            // The sixth group is always shown as "****". It is still four characters long, so the
            // length checks in ButtonOnOK_Click and ButtonGenerate_Click pass. The ID sent on is
            // g_strFulfillmentID, not the text in these boxes.
            no6.Text = "****";

            no7.Text = strEntitlementID.Substring(0, 4);
            no8.Text = strEntitlementID.Substring(5, 4);
            no9.Text = strEntitlementID.Substring(10, 4);
            no10.Text = strEntitlementID.Substring(15, 4);
            no11.Text = strEntitlementID.Substring(20, 4);
            no12.Text = "****";
            
            no13.Text = strEntitlementID.Substring(0, 4);
            no14.Text = strEntitlementID.Substring(5, 4);
            no15.Text = strEntitlementID.Substring(10, 4);
            no16.Text = strEntitlementID.Substring(15, 4);
            no17.Text = strEntitlementID.Substring(20, 4);
            no18.Text = "****";
            }

            tb_server_borrow.Text = g_strLicServerIP;
            tb_port.Text = g_strLicServerPort;

            // The server and port boxes become editable only when both came back empty. If either
            // one was supplied, both stay read-only as set in the XAML.
            if (String.IsNullOrEmpty(tb_server_borrow.Text) && String.IsNullOrEmpty(tb_port.Text))
            {
                tb_server_borrow.IsReadOnly = false;
                tb_port.IsReadOnly = false;
            }

            // The return methods offered depend on how the licence was authorised: 6 connected, 4
            // borrowed, 2 short code. Any other value leaves every button in its XAML state.
            // ButtonShortCode is collapsed there, so it appears only for type 2.
            if (g_nFulfillmentTypeAuthed == 6)  //0 reserved 2 ElmShortCode 4 ElmBorrow 6 ElmConnected
            {
                ButtonBorrow.IsEnabled = false;
                ButtonShortCode.IsEnabled = false;
                ButtonOff.IsEnabled = true;
                ButtonOn.IsEnabled = true;
            }
            else if (g_nFulfillmentTypeAuthed == 4)
            {
                ButtonBorrow.IsEnabled = true;
                ButtonOff.IsEnabled = false;
                ButtonOn.IsEnabled = false;
                ButtonShortCode.IsEnabled = false;
            }
            else if (g_nFulfillmentTypeAuthed == 2)
            {
                ButtonShortCode.Visibility = Visibility.Visible;
                ButtonShortCode.IsEnabled = true;
                ButtonOff.IsEnabled = false;
                ButtonOn.IsEnabled = false;
                ButtonBorrow.IsEnabled = false;
            }

            // An explicit resource culture takes precedence over the thread culture. The thread
            // culture is consulted only when no resource culture is set.
            if (ZwActivation.Properties.ZwAuthResources.Culture!= null && ZwActivation.Properties.ZwAuthResources.Culture.Name == "zh-CN")
            {
                g_bIsChinese = true;
            }
            else if (ZwActivation.Properties.ZwAuthResources.Culture == null && Thread.CurrentThread.CurrentCulture.Name == "zh-CN")
            {
                g_bIsChinese = true;
            }
            else
            {
                g_bIsChinese = false;
            }

            if (g_bIsChinese == true)
            {
                try 
                {
                    // Only the displayed text of the link changes. ZwLicCenter_Click opens the Tag
                    // value, which stays as set in the XAML.
                    ZwLicCenter.Inlines.Clear();
                    ZwLicCenter.Inlines.Add("http://support-cn.example:8888/flexnet/operationsportal");
                }
                catch { }
            }
            // The default title includes the program version. An OEM title below may replace it.
            this.WindowTitle = string.Format(ZwActivation.Properties.ZwAuthResources.ID_Return_Title, ZwActivationResource.ProgramVersionSring);

            // For OEM

            try
            {
                // OEM strings override the defaults, including the Chinese link text set above. An
                // empty result keeps the current value. Any exception leaves whatever had been
                // applied up to that point.
                ZwCustomRes cr = new ZwCustomRes();
                string strResult = cr.GetOEMString(Convert.ToInt32(ZwCustomRes.ZwOemRes.IDS_ZWCAD_OEM_AUTHDIALOG_RETURN_TITLE).ToString());
                if (!String.IsNullOrEmpty(strResult))
                {
                    this.WindowTitle = strResult;
                }
                
                // Confirm website

                strResult = cr.GetOEMString(Convert.ToInt32(ZwCustomRes.ZwOemRes.IDS_ZWCAD_OEM_AUTHDIALOG_ACTIVATION_LICENSE).ToString());
                if (!String.IsNullOrEmpty(strResult))
                {
                    ZwLicCenter.Inlines.Clear();
                    ZwLicCenter.Inlines.Add(strResult);
                }

                strResult = cr.GetOEMString(Convert.ToInt32(ZwCustomRes.ZwOemRes.IDS_ZWCAD_OEM_COMPANYSTRING_EVNOTEC).ToString());
                if (!String.IsNullOrEmpty(strResult))
                {
                    // The XAML tooltip contains the placeholder EVNOTEC, which is replaced with
                    // the OEM company string.
                    ZwLicCenter.ToolTip = ZwLicCenter.ToolTip.ToString().Replace("EVNOTEC", strResult);
                }
            }
            catch (System.Exception )
            {
            }
        }

        /// <summary>
        /// This is for setting and getting the parentWindow.
        /// </summary>
        public ActivationNavigationFrame ParentWindow
        {
            get { return parentWindow; }
            set { parentWindow = value; }
        }
        #region Events

        /// <summary>
        /// This is for the animation
        /// </summary>
        /// <param name="sender">Passes an reference to the object that raised the event</param>
        /// <param name="e">Contains state information and data for routed events</param>
        void Page_Loaded(object sender, RoutedEventArgs e)
        {
            DoubleAnimation da = new DoubleAnimation();
            da.Duration = new System.Windows.Duration(TimeSpan.Parse("0:0:3"));
            da.AccelerationRatio = .33;
            da.DecelerationRatio = .33;
            da.From= 0.0;
            da.To = 1.0;
            LayoutRoot.BeginAnimation(UIElement.OpacityProperty, da);
        }

        /// <summary>
        /// This is for error box effect
        /// </summary>
        /// <param name="sender">Passes an reference to the object that raised the event</param>
        private void SetErrorBoxEffect(object sender)
        {
            (sender as UIElement).Effect = FindResource("ErrorBoxShadowEffect") as DropShadowEffect;
            // The type is matched exactly, so subclasses of TextBox or ComboBox get the shadow but
            // keep their border.
            if (sender.GetType() == typeof(TextBox))
            {
                (sender as TextBox).BorderBrush = FindResource("ErrorBoxBorderBrush") as SolidColorBrush;
            }
            else if (sender.GetType() == typeof(ComboBox))
            {
                (sender as ComboBox).BorderBrush = FindResource("ErrorBoxBorderBrush") as SolidColorBrush;
            }
        }

        /// <summary>
        /// This is for clearing error box effect 
        /// </summary>
        /// <param name="sender">Passes an reference to the object that raised the event</param>
        private void ClearErrorBoxEffect(object sender)
        {
            (sender as UIElement).Effect = null;
            // Restores the normal border brush. This must use the same resource keys as the XAML,
            // or the border stays red.
            if (sender.GetType() == typeof(TextBox))
            {
                (sender as TextBox).BorderBrush = FindResource("TextBoxBorder") as SolidColorBrush;
            }
            else if (sender.GetType() == typeof(ComboBox))
            {
                (sender as ComboBox).BorderBrush = FindResource("TextBoxBorder") as SolidColorBrush;
            }             
        }

        /// <summary>
        /// This is for the animation
        /// </summary>
        /// <param name="sender">Passes an reference to the object that raised the event</param>
        /// <param name="e">Contains state information and data for routed events</param>
        private void ButtonOn_Click(object sender, RoutedEventArgs e)
        {
            DoubleAnimation da = new DoubleAnimation();
            da.Duration = new System.Windows.Duration(TimeSpan.Parse("0:0:0.5"));
            da.AccelerationRatio = .33;
            da.DecelerationRatio = .33;
            // Each panel is either collapsed at height 0 or open at 210. While an animation runs,
            // Height reads an in-between value, so a click in that time matches neither branch and
            // does nothing.
            if (GridOn.Height == 0)
            {
                // Any other open panel is collapsed first, so at most one method panel is open at
                // a time.
                if (GridOff.Height == 210)
                {
                    da.To = 0;
                    GridOff.BeginAnimation(Grid.HeightProperty, da);
                }
                if (GridBorrow.Height == 210)
                {
                    da.To = 0;
                    GridBorrow.BeginAnimation(Grid.HeightProperty, da);
                }  
                if (GridShortCode.Height == 210)
                {
                    da.To = 0;
                    GridShortCode.BeginAnimation(Grid.HeightProperty, da);
                }
                // SoftReturnMethod records the open panel: 1 online, 2 offline, 4 borrow, 5 short
                // code, 0 none.
                SoftReturnMethod = 1;
                da.To = 210;
                GridOn.BeginAnimation(Grid.HeightProperty, da);
            }
            else if (GridOn.Height == 210)
            {
                // Clicking the method that is already open collapses it, and clears the radio
                // button so the page returns to having no method chosen.
                SoftReturnMethod = 0;
                ButtonOn.IsChecked = false;
                da.To = 0;
                GridOn.BeginAnimation(Grid.HeightProperty, da);
            }
        }

        /// <summary>
        /// This is for the animation
        /// </summary>
        /// <param name="sender">Passes an reference to the object that raised the event</param>
        /// <param name="e">Contains state information and data for routed events</param>
        private void ButtonOff_Click(object sender, RoutedEventArgs e)
        {
            DoubleAnimation da = new DoubleAnimation();
            da.Duration = new System.Windows.Duration(TimeSpan.Parse("0:0:0.5"));
            da.AccelerationRatio = .33;
            da.DecelerationRatio = .33;
            if (GridOff.Height == 0)
            {
                if (GridOn.Height == 210)
                {
                    da.To = 0;
                    GridOn.BeginAnimation(Grid.HeightProperty, da);
                }
                if (GridBorrow.Height == 210)
                {
                    da.To = 0;
                    GridBorrow.BeginAnimation(Grid.HeightProperty, da);
                }
                if (GridShortCode.Height == 210)
                {
                    da.To = 0;
                    GridShortCode.BeginAnimation(Grid.HeightProperty, da);
                }
                SoftReturnMethod = 2;
                da.To = 210;
                GridOff.BeginAnimation(Grid.HeightProperty, da);
            }
            else if (GridOff.Height == 210)
            {
                SoftReturnMethod = 0;
                ButtonOff.IsChecked = false;
                da.To = 0;
                GridOff.BeginAnimation(Grid.HeightProperty, da);
            }
        }

        /// <summary>
        /// This is for the animation
        /// </summary>
        /// <param name="sender">Passes an reference to the object that raised the event</param>
        /// <param name="e">Contains state information and data for routed events</param>
        private void ButtonBorrow_Click(object sender, RoutedEventArgs e)
        {
            DoubleAnimation da = new DoubleAnimation();
            da.Duration = new System.Windows.Duration(TimeSpan.Parse("0:0:0.5"));
            da.AccelerationRatio = .33;
            da.DecelerationRatio = .33;
            if (GridBorrow.Height == 0)
            {
                if (GridOff.Height == 210)
                {
                    da.To = 0;
                    GridOff.BeginAnimation(Grid.HeightProperty, da);
                }
                if (GridOn.Height == 210)
                {
                    da.To = 0;
                    GridOn.BeginAnimation(Grid.HeightProperty, da);
                }
                if (GridShortCode.Height == 210)
                {
                    da.To = 0;
                    GridShortCode.BeginAnimation(Grid.HeightProperty, da);
                }
                SoftReturnMethod = 4;
                da.To = 210;
                GridBorrow.BeginAnimation(Grid.HeightProperty, da);
            }
            else if (GridBorrow.Height == 210)
            {
                SoftReturnMethod = 0;
                ButtonBorrow.IsChecked = false;
                da.To = 0;
                GridBorrow.BeginAnimation(Grid.HeightProperty, da);
            }
        }

        /// <summary>
        /// This is for the animation
        /// </summary>
        /// <param name="sender">Passes an reference to the object that raised the event</param>
        /// <param name="e">Contains state information and data for routed events</param>
        private void ButtonShortCode_Click(object sender, RoutedEventArgs e)
        {
            DoubleAnimation da = new DoubleAnimation();
            da.Duration = new System.Windows.Duration(TimeSpan.Parse("0:0:0.5"));
            da.AccelerationRatio = .33;
            da.DecelerationRatio = .33;
            if (GridShortCode.Height == 0)
            {
                if (GridOff.Height == 210)
                {
                    da.To = 0;
                    GridOff.BeginAnimation(Grid.HeightProperty, da);
                }
                if (GridOn.Height == 210)
                {
                    da.To = 0;
                    GridOn.BeginAnimation(Grid.HeightProperty, da);
                }
                if (GridBorrow.Height == 210)
                {
                    da.To = 0;
                    GridBorrow.BeginAnimation(Grid.HeightProperty, da);
                }
                SoftReturnMethod = 5;
                da.To = 210;
                GridShortCode.BeginAnimation(Grid.HeightProperty, da);
            }
            else if (GridShortCode.Height == 210)
            {
                SoftReturnMethod = 0;
                ButtonShortCode.IsChecked = false;
                da.To = 0;
                GridShortCode.BeginAnimation(Grid.HeightProperty, da);
            }
        }

        /// <summary>
        /// This is for the event handling of the request file
        /// </summary>
        /// <param name="sender">Passes an reference to the object that raised the event</param>
        /// <param name="e">Contains state information and data for routed events</param>
        private void ButtonGenerate_Click(object sender, RoutedEventArgs e)
        {
            // Requires all six serial boxes to hold four characters. The request is built from
            // g_strFulfillmentID and passed to IDLM_SAVEREQUEST. The reply arrives as
            // IDP_REQUESTCODEFILE_RELATE.
            if (no7.Text.Length == 4 && no8.Text.Length == 4 && no9.Text.Length == 4 && no10.Text.Length == 4 && no11.Text.Length == 4 && no12.Text.Length == 4)
            {
                m_MsgCenter.SendMessage(null, null, MsgType.IDLM_SAVEREQUEST, g_strFulfillmentID, null);
            }
        }

        /// <summary>
        /// This is for the event handling of the response file
        /// </summary>
        /// <param name="sender">Passes an reference to the object that raised the event</param>
        /// <param name="e">Contains state information and data for routed events</param>
        private void ButtonResponse_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.CheckFileExists = true;
            // The dialog only fills tb_response with the chosen path. Validation happens when OK
            // is pressed.
            dlg.FileName = "responseXML.xml";
            dlg.Title = "Locate Response XML File";
            dlg.Multiselect = false;
            dlg.Filter = "Response XML File(*.xml)|*.xml||";

            bool? result = dlg.ShowDialog();
            if (result == true)
            {
                tb_response.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// This is for jumping to the website
        /// </summary>
        /// <param name="sender">Passes an reference to the object that raised the event</param>
        /// <param name="e">Contains state information and data for routed events</param>
        private void ZwLicCenter_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the Tag value with the shell. Failures, including a missing Tag, are
                // swallowed.
                System.Diagnostics.Process.Start(ZwLicCenter.Tag.ToString());
            }
            catch { }
        }
        
        /// <summary>
        /// This is for the event handling of "Send" button
        /// </summary>
        /// <param name="sender">Passes an reference to the object that raised the event</param>
        /// <param name="e">Contains state information and data for routed events</param>
        private void ButtonOnOK_Click(object sender, RoutedEventArgs e)
        {
           if (no1.Text.Length == 4 && no2.Text.Length == 4 && no3.Text.Length == 4 && no4.Text.Length == 4 && no5.Text.Length == 4 && no6.Text.Length == 4)
            {
                // DoEvents lets the progress text render before the send, which may block the UI
                // thread until the server answers.
                TbProgress.Visibility = System.Windows.Visibility.Visible;
                System.Windows.Forms.Application.DoEvents();
                // The result comes back as IDP_SERVICERETURNCODERESULT, which hides the progress
                // text again.
                m_MsgCenter.SendMessage(null, null, MsgType.IDLM_RETURNFROMSERVER, g_strFulfillmentID, null);
            }

        }

        /// <summary>
        /// This is for the event handling of "OK" button
        /// </summary>
        /// <param name="sender">Passes an reference to the object that raised the event</param>
        /// <param name="e">Contains state information and data for routed events</param>
        private void ButtonOffOK_Click(object sender, RoutedEventArgs e)
        {
            bool bDoWork = true;

            // Checks run in order: empty, then missing file, then extension. Only the first
            // failure is marked. error2 means the file is missing and error1 means it is not XML,
            // and each branch hides the other message.
            if (tb_response.Text.Trim() == "")
            {
                SetErrorBoxEffect(tb_response);
                bDoWork = false;
                tb_response.Focus();
            }
            else
            {
                if (!File.Exists(tb_response.Text))
                {
                    SetErrorBoxEffect(tb_response);
                    tb_response_error1.Visibility = Visibility.Hidden;
                    tb_response_error2.Visibility = Visibility.Visible;
                    bDoWork = false;
                    tb_response.Focus();
                    tb_response.SelectAll();   
                }
                else
                {
                    // Only the ending "xml" is compared, case-insensitively, with no dot. For
                    // example, "a.XML" passes.
                    if (!tb_response.Text.ToLower().EndsWith("xml"))
                    {
                        SetErrorBoxEffect(tb_response);
                        tb_response_error2.Visibility = Visibility.Hidden;
                        tb_response_error1.Visibility = Visibility.Visible;
                        bDoWork = false;
                        tb_response.Focus();
                        tb_response.SelectAll();
                    }
                }
            }

            if (bDoWork)
            {
                string strResponseFile = tb_response.Text.Trim();
                // Only the response file path is sent. The outcome arrives through OnMessage.
                m_MsgCenter.SendMessage(null, null, MsgType.IDLM_READRESPONSE, strResponseFile, null);
            }
        }
  
        /// <summary>
        /// This is for the event handling of "Send" button
        /// </summary>
        /// <param name="sender">Passes an reference to the object that raised the event</param>
        /// <param name="e">Contains state information and data for routed events</param>
        private void ButtonBorrowOK_Click(object sender, RoutedEventArgs e)
        {

            if (String.IsNullOrEmpty(tb_server_borrow.Text.Trim()))
            {
                SetErrorBoxEffect(tb_server_borrow);
                tb_server_borrow.Focus();
            }
            else
            {
                if (string.IsNullOrEmpty(tb_port.Text.Trim()))
                {
                    g_strLicServerPort = "27000";
                }
                else
                {
                    g_strLicServerPort = tb_port.Text.Trim();
                }
                // The trimmed server and port are stored back into the g_ fields, which replaces
                // the values received at load.
                g_strLicServerIP = tb_server_borrow.Text.Trim();
                string strLicServerIPandPort = g_strLicServerPort + "@" + g_strLicServerIP;
                m_MsgCenter.SendMessage(null, null, MsgType.IDLM_BORROWRETURN, g_strFulfillmentID, strLicServerIPandPort);

            }
        }

        /// <summary>
        /// Handles the TextChanged event.
        /// </summary>
        /// <param name="sender">Passes an reference to the object that raised the event</param>
        /// <param name="e">Contains state information and data for routed events</param>
        private void tb_response_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Re-validation runs only while the error border is shown. The comparison is by
            // reference, and it relies on FindResource returning the same brush instance that
            // SetErrorBoxEffect assigned.
            if ((sender as TextBox).BorderBrush == FindResource("ErrorBoxBorderBrush") as SolidColorBrush)
            {
                if ((sender as TextBox).Text.Trim() != "")
                {
                    // A missing file only keeps the error border. The border clears once the path
                    // exists and ends in "xml".
                    if (File.Exists(tb_response.Text))
                    {
                        tb_response_error2.Visibility = Visibility.Hidden;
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

        /// <summary>
        /// This is for the event handling of "Short Code Generate" button
        /// </summary>
        /// <param name="sender">Passes an reference to the object that raised the event</param>
        /// <param name="e">Contains state information and data for routed events</param>
        private void ButtonShortCodeGenerate_Click(object sender, RoutedEventArgs e)
        {
            // The generated request code arrives as IDP_SHORTRETURN and is shown in TbShortCode.
            m_MsgCenter.SendMessage(null, null, MsgType.IDLM_SHORT_RETURNREQUEST, "", "");
        }
        
        /// <summary>
        /// This is for the event handling of the short return code file
        /// </summary>
        /// <param name="sender">Passes an reference to the object that raised the event</param>
        /// <param name="e">Contains state information and data for routed events</param>
        private void ButtonShortCodeOK_Click(object sender, RoutedEventArgs e)
        {
            // The code is sent as typed, apart from trimming. An empty code is not blocked here.
            string strReturnCode = TbShortReturnCode.Text.Trim();
            
            m_MsgCenter.SendMessage(null, null, MsgType.IDLM_SHORT_RETURNCODE, strReturnCode,"");
        }
        #endregion

        #region Functions
        /// <summary>
        /// This is for forwarding messages. 
        /// </summary>
        /// <param name="sender">Passes an reference to the object that raised the event</param>
        /// <param name="oTarget">The target object of the message</param>
        /// <param name="nId">The type of the message</param>
        /// <param name="wParam">Pointer to buffer sent to the target object</param>
        /// <param name="lParam">Length of buffer sent to the target object</param>
        public void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.SendMessage(sender, oTarget, nId, wParam, lParam);
        }

        /// <summary>
        /// This is for forwarding messages.
        /// </summary>
        /// <param name="sender">Passes an reference to the object that raised the event</param>
        /// <param name="oTarget">The target object of the message</param>
        /// <param name="nId">The type of the message</param>
        /// <param name="wParam">Pointer to buffer sent to the target object</param>
        /// <param name="lParam">Length of buffer sent to the target object</param>
        public void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.PostMessage(sender, oTarget, nId, wParam, lParam);
        }

        /// <summary>
        /// This is for message handling.
        /// </summary>
        /// <param name="nId">The type of the message</param>
        /// <param name="wParam">Pointer to buffer sent to the target object</param>
        /// <param name="lParam">Length of buffer sent to the target object</param>
        public void OnMessage(MsgType nId, object wParam, object lParam)
        {
            switch (nId)
            {
                // Reports the result of a return attempt. lParam must hold an integer as text, or
                // int.Parse throws. The progress text shown by ButtonOnOK_Click is hidden before
                // anything else happens.
                case MsgType.IDP_SERVICERETURNCODERESULT:
                    TbProgress.Visibility = System.Windows.Visibility.Hidden;
                    g_strResult = wParam.ToString();
                    int nReturned = int.Parse(lParam.ToString());
                    if (nReturned == 1)
                    {
                        // g_bReturned is never reset to false. Once one return succeeds, every
                        // later result message takes the success path, even if it reports a
                        // failure.
                        g_bReturned = true;
                    }

                    if (g_bReturned)
                    {
                        Message mMSG = new Message(g_strResult);
                        mMSG.Owner = this.parentWindow;
                        mMSG.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        mMSG.ShowDialog();
                        // The message box is modal, so the frame closes only after the user
                        // dismisses it. IDLM_SWITCHTORES is sent after the close.
                        parentWindow.Close();
                        m_MsgCenter.SendMessage(null, null, MsgType.IDLM_SWITCHTORES, 1, null);
                    }
                    else
                    {
                        Message mMSG = new Message(g_strResult);
                        mMSG.Owner = this.parentWindow;
                        mMSG.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        mMSG.ShowDialog();
                    }
                    break;
                    // A saved flag of 1 marks the request file as generated. The path is stored
                    // whether or not the save succeeded.
                    case MsgType.IDP_REQUESTCODEFILE_RELATE:
                    string strFilePath = wParam.ToString();
                    int nSaved = int.Parse(lParam.ToString());
                    if (nSaved == 1)
                    {
                        g_bGeneratedFile = true;
                    }
                    g_strReqFile = strFilePath;
                    break;
                case MsgType.IDP_ENTITLEMENTID_LICSERVERIP_RETURN:
                    // wParam carries the fulfillment ID and lParam the entitlement ID. The
                    // constructor splits the entitlement ID into the serial boxes.
                    g_strFulfillmentID = wParam.ToString();
                    g_strEntitlementID = lParam.ToString();     
                    break;
                case MsgType.IDP_FULFILLMENTID_LICSERVERIPPORT_RETURN:
                    g_strLicServerIP = wParam.ToString();
                    g_strLicServerPort = lParam.ToString();
                    break;
                case MsgType.IDP_FULFILLMENTID_LICSERVERIP_RETURN:
                    // Both parameters are unboxed directly, so each must be a boxed int or the
                    // cast throws.
                    g_nFulfillmentTypeAuthed = (int)wParam;  //0 reserved 2 ElmShortCode 4 ElmBorrow 6 ElmConnected
                    g_nFlag = (int)lParam;
                    break;
                case MsgType.IDP_DESTROY:
                    // Stops delivery to this page. Messages that arrive afterwards are not handled
                    // here.
                    m_MsgCenter.UnSubscribeMsg(this);
                    break;
                case MsgType.IDP_SHORTRETURN:
                    string strShortCode = wParam.ToString();
                    TbShortCode.Text = strShortCode;
                    break;
                case MsgType.IDP_BORROWRETURNRESULT:
                    break;
            }
        }
#endregion
    }
    #pragma warning restore 1591
}
