/*
 * Shows a message in a WPF dialog and, for the Yes/No variant, reports the user's choice through
 * DialogResult. The message constructors merge the shared style dictionary before loading the
 * markup, enlarge the window for long text, then try to replace the title and icon with custom
 * resources, keeping the defaults on any failure. The message interface forwards send and post
 * calls to a shared message center and ignores incoming messages.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using ZwAuthBase;

namespace ZwActivation
{
    /// <summary>
    /// Interaction logic for Message.xaml
    /// </summary>
    public partial class Message : Window, IZwWpfMsg
    {
        /// <summary>
        /// Captured once per window; SendMessage and PostMessage both go through this reference.
        /// </summary>
        CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;
        
        public Message()
        {
            // Merged before InitializeComponent so lookups made while the markup loads can find
            // the shared styles.
            Resources.MergedDictionaries.Add(ZwAuthStyle.GetResource());
            InitializeComponent();
        }

        public Message(string strMessage)
        {
            Resources.MergedDictionaries.Add(ZwAuthStyle.GetResource());
            InitializeComponent();
            MessageInfo.Text = strMessage;
            // Sizing uses the text just assigned, so it reflects the full message length.
            ResetWindow(MessageInfo.Text);
            // OEM HERE
            try
            {
                // Any exception from the resource lookup is swallowed, leaving the title and icon
                // from the markup.
                ZwCustomRes oemRes = new ZwCustomRes();

                string szTitle = oemRes.GetOEMString(((int)ZwCustomRes.ZwOemRes.IDS_ZWCAD_OEM_AUTHDIALOG_MESSAGE_TITLE).ToString());
                // A null or empty result keeps the existing title.
                if(!string.IsNullOrEmpty(szTitle))
                {
                    Title = szTitle;
                }
                object oIcon = oemRes.GetOEMIcon("IDI_ZWCAD_OEM_AUTHDIALOG_TITLE_LOGO", new System.Drawing.Size(48, 48));
                if (oIcon != null)
                {
                    // If the object is not an ImageSource, the cast yields null and the icon is
                    // cleared.
                    Icon = oIcon as System.Windows.Media.ImageSource;
                }
            }
            catch
            {

            }
        }


        public Message(string strMessage, MessageBoxButton button)
        {
            Resources.MergedDictionaries.Add(ZwAuthStyle.GetResource());
            InitializeComponent();
            MessageInfo.Text = strMessage;
            ResetWindow(MessageInfo.Text);
            // OEM HERE
            try
            {
                ZwCustomRes oemRes = new ZwCustomRes();

                string szTitle = oemRes.GetOEMString(((int)ZwCustomRes.ZwOemRes.IDS_ZWCAD_OEM_AUTHDIALOG_MESSAGE_TITLE).ToString());
                if (!string.IsNullOrEmpty(szTitle))
                {
                    Title = szTitle;
                }
                object oIcon = oemRes.GetOEMIcon("IDI_ZWCAD_OEM_AUTHDIALOG_TITLE_LOGO", new System.Drawing.Size(48, 48));
                if (oIcon != null)
                {
                    Icon = oIcon as System.Windows.Media.ImageSource;
                }
            }
            catch
            {

            }
            // Values without a case, such as OKCancel, keep the OK-only layout.
            switch (button)
            {
                case MessageBoxButton.OK:
                    break;

                case MessageBoxButton.YesNo:
                    ButtonOK.Visibility = Visibility.Collapsed;
                    spYESNO.Visibility = Visibility.Visible;
                    break;
            }

        }
        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            // Closes without setting DialogResult here.
            this.Close();
        }

        private void ResetWindow(string strMessage)
        {
            // For example, a 150-character message sets 420 by 300, while 149 characters keeps the
            // size from the markup.
            if (strMessage.Length >= 150)
            {
                Width = 420;
                Height = 300;
            }
        }

        #region 消息(IZwWpfMsg 成员)

        public void SendMessage(object sender, object oTarget,
                MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.SendMessage(sender, oTarget, nId, wParam, lParam);
        }

        public void PostMessage(object sender, object oTarget,
                MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.PostMessage(sender, oTarget, nId, wParam, lParam);
        }

        public void OnMessage(MsgType nId, object wParam, object lParam)
        {
            // Every id reaches the default case, so incoming messages have no effect.
            switch (nId)
            {
                default:
                    break;
            }
        }

        #endregion 消息(IZwWpfMsg 成员)

        private void ButtonYes_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window shown with ShowDialog and becomes its return
            // value; on a window not shown modally it throws.
            DialogResult = true;
            Close();
        }

        private void ButtonNo_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
