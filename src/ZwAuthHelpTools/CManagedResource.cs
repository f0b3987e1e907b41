using System;
using System.Collections;
using System.Linq;
using System.Drawing;
using System.Resources;
using System.Windows.Media.Imaging;

namespace ZwAuthHelpTools
{
    /// <summary>
    /// CManaged资源实现类
    /// </summary>
    public class CManagedResource : CResourceBase
    {
        /// <summary>
        /// 添加资源
        /// </summary>
        /// <param name="sFileRes">资源文件</param>
        /// <returns>失败返回FALSE，否则返回TRUE</returns>
        public override bool AddResourceFile(string sFileRes)
        {
            // Keys are stored upper-cased, so paths that differ only in case count as one file,
            // and a repeat call returns true without reading the file again.
            if (!m_dicResources.Keys.Contains(sFileRes.ToUpper()))
            {
                try
                {
                    using (ResourceReader rr = new ResourceReader(sFileRes.ToUpper()))
                    {
                        // All entries go into one shared table, so a key that another file already
                        // added makes Add throw. The file is registered only once all its entries
                        // are in, so the catch returns false and a later call fails again.
                        foreach (DictionaryEntry d in rr)
                            m_DicString.Add(d.Key.ToString(), d.Value);
                        m_dicResources.Add(sFileRes.ToUpper(), rr);
                    }
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 获取资源函数
        /// </summary>
        /// <param name="sRes">资源标识</param>
        /// <param name="type">资源种类</param>
        /// <param name="sSize">图标尺寸，取其宽度</param>
        /// <returns>资源object</returns>
        public override object GetResource(string sRes, EnumResourceType type, Size sSize)
        {
            if (string.IsNullOrEmpty(sRes)) return null;
            // An empty or unknown key gives null, not an exception.
            if (!m_DicString.Keys.Contains(sRes)) return null;

            object img = null;
            switch (type)
            {
                case EnumResourceType.ER_IMAGE:
                    if (m_DicString.TryGetValue(sRes, out img))
                        return img;
                    break;
                case EnumResourceType.ER_ICON:
                case EnumResourceType.ER_ORIGIN:
                    // Icons are matched on width only; the height in sSize is ignored.
                    return GetIconImageBySize(sRes, type, sSize.Width);
                default:
                    break;
            }

            return null;
        }

        private object GetIconImageBySize(string sRes, EnumResourceType type, int iSize)
        {
            object img = null;
            m_DicString.TryGetValue(sRes, out img);
            // A Bitmap is returned as stored, with no size check.
            if (img is Bitmap)
                return img;
            else if (img == null || !(img is Icon || img is BitmapImage)) return null;

            System.IO.Stream ms = new System.IO.MemoryStream();

            if (img is Icon)
                (img as Icon).Save(ms);
            else if (img is BitmapImage)
            {
                BitmapEncoder be = new PngBitmapEncoder();
                be.Frames.Add(BitmapFrame.Create(img as BitmapImage));
                be.Save(ms);
            }
            ms.Position = 0;

            // The decoder follows what was saved: an icon's frames, or the image's one frame.
            BitmapDecoder bd = BitmapDecoder.Create(ms, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.Default);

            foreach (BitmapFrame bf in bd.Frames)
            {
                // Only an exact width match is returned, e.g. 32 picks the 32-pixel frame. No
                // nearest size is chosen, so a size with no frame gives null.
                if (iSize == bf.Width)
                {
                    return bf;
                }
            }
            return null;
        }
    }
}
