/*
 * Code-behind for the WPF page shown after activation succeeds. The constructor registers the page
 * with the shared message center, broadcasts a font message, and swaps in OEM thanks and notice
 * texts when they are non-empty. On load the whole layout fades in. The finish button closes the
 * hosting navigation frame, which must first be assigned through ParentWindow. The IZwWpfMsg
 * members forward sends and posts to the same center and handle no message types themselves.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using ZwAuthBase;

namespace ZwActivation
{
    public partial class ActivationSuccess : Page, IZwWpfMsg
    {
        private ActivationNavigationFrame parentWindow;
        /// <summary>
        /// Shared message center taken from ZwWpfHelp; registration, sends and posts all go through
        /// this one instance.
        /// </summary>
        private CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;
        public ActivationSuccess()
        {
            InitializeComponent();

            m_MsgCenter.RegistObject(this,0,50);
            // A null target broadcasts the font message to all registered objects, per the
            // interface docs.
            m_MsgCenter.SendMessage(null,null, MsgType.SETFONT, 1, null);//设置字体

            // Any exception while reading OEM strings is swallowed, leaving the texts defined in
            // XAML.
            try
            {
                ZwCustomRes custRes = new ZwCustomRes();
                string strThanks = custRes.GetOEMString(Convert.ToInt32(ZwCustomRes.ZwOemRes.IDS_ZWCAD_OEM_AUTHDIALOG_SUCCESS_THANKS).ToString());
                // Null or empty OEM strings keep the default text rather than blanking the field.
                if (!string.IsNullOrEmpty(strThanks))//感谢信
                {
                    ID_Activate_run_thanks.Text = strThanks;
                }
                string strNotice = custRes.GetOEMString(Convert.ToInt32(ZwCustomRes.ZwOemRes.IDS_ZWCAD_OEM_AUTHDIALOG_SUCCESS_NOTICE).ToString());
                if (!string.IsNullOrEmpty(strNotice))
                {
                    tb_noticecontent.Text = strNotice;
                }
            }
            catch { }
        }

        /// <summary>
        /// 激活成功界面动画效果
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            DoubleAnimation animation = new DoubleAnimation();
            // Three-second fade from transparent to opaque. With both ratios at 0.33 it speeds up
            // over about the first 0.99 s, runs steadily for about 1.02 s, and slows over the last
            // 0.99 s.
            animation.Duration = new Duration(TimeSpan.Parse("0:0:3"));
            animation.AccelerationRatio = 0.33;
            animation.DecelerationRatio = 0.33;
            animation.From = 0;
            animation.To = 1;

            LayoutRoot.BeginAnimation(OpacityProperty, animation);

        }
        public ActivationNavigationFrame ParentWindow
        {
            get
            {
                return parentWindow;
            }
            set
            {
                parentWindow = value;
            }
        }

        #region 事件

        private void ButtonFinish_Click(object sender, RoutedEventArgs e)
        {
            // Throws if ParentWindow was never assigned, since parentWindow is then still null.
            parentWindow.Close();
        }

        #endregion

        #region IZwWpfMsg 成员注册消息

        /// <summary>
        /// 同步消息 阻塞，直到所有对象处理后返回
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="oTarget">目标对象 为空时表示消息通告所有对象</param>
        /// <param name="nId">消息标识</param>
        /// <param name="wParam">消息相关参数</param>
        /// <param name="lParam">消息相关参数</param>
        public void SendMessage(object sender, object oTarget, MsgType nId, object wParam,
                                object lParam)
        {
            m_MsgCenter.SendMessage(sender,oTarget,nId,wParam,lParam);
        }

        /// <summary>
        /// 异步消息 不阻塞，立刻返回，采用先缓存再处理方式
        /// </summary>
        /// <param name="sender">消息发送者</param>
        /// <param name="oTarget">目标对象 为空时表示消息通告所有对象</param>
        /// <param name="nId">消息标识</param>
        /// <param name="wParam">消息相关参数</param>
        /// <param name="lParam">消息相关参数</param>
        public void PostMessage(object sender, object oTarget, MsgType nId, object wParam,
                                object lParam)
        {
            m_MsgCenter.PostMessage(sender,oTarget,nId,wParam,lParam);
        }

        /// <summary>
        /// 消息处理
        /// </summary>
        /// <param name="nId">消息标识</param>
        /// <param name="wParam">消息相关参数</param>
        /// <param name="lParam">消息相关参数</param>
        public void OnMessage(MsgType nId, object wParam, object lParam)
        {
            // No cases are handled, so every message id falls to default and is ignored.
            switch (nId)
            {
                default:
                    break;
            }
        }
        #endregion
    }
}
