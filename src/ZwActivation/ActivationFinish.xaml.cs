/*
 * Final wizard page. On construction it joins the shared message center and sends
 * ID_LockAndSaveAuth with wParam 1, asking for the license to be locked and saved. It then
 * replaces the thank-you and notice texts with OEM strings where they exist. When loaded it fades
 * its layout in. Its button closes the hosting navigation window. It handles no incoming messages
 * and only forwards outgoing ones to the center.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Ink;
using ZwAuthBase;


using ZwActivation.Properties;
namespace ZwActivation
{
    public partial class ActivationFinish : System.Windows.Controls.Page, IZwWpfMsg
    {
        private ActivationNavigationFrame parentWindow;
        /// <summary>
        /// Read from the static ZwWpfHelp field, so this page registers with the same center object
        /// the other wizard pages read.
        /// </summary>
        private CWpfMessageCenter m_MsgCenter = ZwWpfHelp.m_MsgCenter;

        #region 构造函数
        public ActivationFinish()
        {
            InitializeComponent();

            // 加入消息处理队列
            m_MsgCenter.RegistObject(this, (int)MsgPriority.Normal, 50);

            // 封送序列化许可文件
            m_MsgCenter.SendMessage(null, null, MsgType.ID_LockAndSaveAuth, 1, null);
            
            // Any failure while reading OEM strings is swallowed, so the XAML texts stay in place.
            // A null or empty OEM string also keeps the XAML default.
            try
            {
                ZwCustomRes cstRes = new ZwCustomRes();
                // The enum value is turned into its decimal string, which is the key form
                // GetOEMString is called with here.
                string str_cst = cstRes.GetOEMString(Convert.ToInt32(ZwCustomRes.ZwOemRes.IDS_ZWCAD_OEM_AUTHDIALOG_FINISH_THANKS).ToString());
                if (!string.IsNullOrEmpty(str_cst))
                {
                    tb_restart.Text = str_cst;
                }
                string str_notice = cstRes.GetOEMString(Convert.ToInt32(ZwCustomRes.ZwOemRes.IDS_ZWCAD_OEM_AUTHDIALOG_FINISH_NOTICE).ToString());
                if (!string.IsNullOrEmpty(str_notice))
                {
                    tb_noticecontent.Text = str_notice;
                }
            }
            catch
            {
            }

        }
        #endregion

        #region 淡入动画

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            DoubleAnimation anim = new DoubleAnimation();

            // Three seconds in total. With both ratios at 0.33, about the first second speeds up,
            // the last second slows down and the middle second runs at constant rate.
            anim.Duration = new Duration(TimeSpan.Parse("0:0:3"));

            anim.AccelerationRatio = 0.33;
            anim.DecelerationRatio = 0.33;

            anim.From = 0.0;
            anim.To = 1.0;
            LayoutRoot.BeginAnimation(
                Grid.OpacityProperty, anim);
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
        /// <summary>
        /// ParentWindow must have been set by the hosting frame before this runs, otherwise Close
        /// is called on a null reference.
        /// </summary>
        private void ButtonFinish_Click(object sender, RoutedEventArgs e)
        {
            //应用程序关闭
            this.parentWindow.Close();    
        }
        #endregion

        #region IZwWpfMsg成员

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
            // The switch has no cases, so every message delivered to this page is ignored.
            switch(nId)
            {
            }
        }

        #endregion
    }
}
