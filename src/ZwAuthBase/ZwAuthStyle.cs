/*
 * Builds a fresh resource dictionary holding the error-box effect and the two border brushes that
 * pages merge.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace ZwAuthBase
{
    /// <summary>
    /// 窗口和页面合并的样式字典
    /// </summary>
    public static class ZwAuthStyle
    {
        /// <summary>
        /// 输入框错误效果和边框画刷，取值与 Return.xaml 相同
        /// </summary>
        public static ResourceDictionary GetResource()
        {
            ResourceDictionary dic = new ResourceDictionary();
            // Keys must match the names SetErrorBoxEffect passes to FindResource, which throws if
            // one is missing.
            dic.Add("ErrorBoxShadowEffect", new DropShadowEffect { Color = Colors.Red, ShadowDepth = 0, BlurRadius = 6, Opacity = 0.8 });
            dic.Add("ErrorBoxBorderBrush", new SolidColorBrush(Colors.Red));
            dic.Add("TextBoxBorder", new SolidColorBrush(Color.FromArgb(0xFF, 0xAB, 0xAD, 0xB3)));
            return dic;
        }
    }
}
