/*
 * Hosts the activation wizard in a navigation window whose content is chosen once from the
 * constructor argument: the return page, the local activation page or the repair page. The shared
 * style dictionary is merged before InitializeComponent so resource references in the XAML can
 * resolve against it. The window then joins the shared message center and announces
 * ID_WindowOpened. It hands itself to the chosen page as ParentWindow so that page can close it.
 * Finally it applies an OEM icon and centres itself on the primary screen.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Ink;
using System.Windows.Navigation;
//
using ZwAuthBase;
using ZwActivation.Properties;
using System.Windows.Interop;

namespace ZwActivation
{
    /// <summary>
    /// ActivationNavigationFrame.xaml 的交互逻辑
    /// </summary>
    public partial class ActivationNavigationFrame : NavigationWindow, IZwWpfMsg
    {
        /// <summary>
        /// Shared center object read from ZwWpfHelp; the pages created below read the same field.
        /// </summary>
        private CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;

        //构造函数
        public ActivationNavigationFrame(int action)            // 0表示返回许可页面，1表示本机获取许可页面，2表示修复许可页面
        {
            //加载当前资源字典
            this.Resources.MergedDictionaries.Add(ZwAuthStyle.GetResource());
            //加载用户界面
            this.InitializeComponent();

            // 加入消息处理队列
            m_MsgCenter.RegistObject(this, (int)MsgPriority.Normal, 50);

            // 通知打开窗口
            m_MsgCenter.SendMessage(null, null, MsgType.ID_WindowOpened, null, null);

            // Any action value other than 0, 1 or 2 matches no branch and leaves the window
            // without content.
            if (action == 1)
            {
                ActivationPage local = new ActivationPage();
                // The page keeps this reference and calls Close on it when its work ends; without
                // it the page's close buttons would hit a null reference.
                local.ParentWindow = this;
                this.Content = local;
            }
            else if (action == 0)
            {
                Return ret = new Return();
                ret.ParentWindow = this;
                this.Content = ret;
            }
            else if (action == 2)
            {
                Repair rep = new Repair();
                rep.ParentWindow = this;
                this.Content = rep;
            }

            // Errors from the OEM lookup are ignored, leaving the icon defined in XAML unchanged.
            try{
                // 获得和显示OEM信息
                ZwCustomRes cstRes = new ZwCustomRes();
                // 窗口图标
                object objtmp = cstRes.GetOEMIcon("IDI_ZWCAD_OEM_AUTHDIALOG_TITLE_LOGO", new System.Drawing.Size(48,48));
                // A null result keeps the existing icon.
                if (objtmp != null)
                {
                    // The as cast yields null when the object is not an ImageSource, and that null
                    // is then assigned as the icon.
                    this.Icon = objtmp as ImageSource;
                }
            }
            catch
            {
            }


            //获得主屏幕的高度  
                double screenHeight = SystemParameters.PrimaryScreenHeight;

                //获得主屏幕的宽度  
                double screenWidth = SystemParameters.PrimaryScreenWidth;

                // Width and Height are the fixed 600 from the XAML. The primary screen's size is
                // taken in the same device-independent units as Top and Left, so at 100 percent a
                // 1920x1080 screen gives Top 240 and Left 660, and at 150 percent Top 60 and Left 340.
                this.Top = (screenHeight - this.Height) / 2;
                this.Left = (screenWidth - this.Width) / 2;

        }

        #region IZwWpfMsg成员

        public void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.SendMessage(sender, oTarget, nId, wParam, lParam);
        }

        public void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            m_MsgCenter.PostMessage(sender, oTarget, nId, wParam, lParam);
        }

        /// <summary>
        /// The switch has no cases, so this window ignores every message delivered to it.
        /// </summary>
        public void OnMessage(MsgType nId, object wParam, object lParam)
        {
            switch (nId)
            {
            }
        }

        #endregion
    }
}
