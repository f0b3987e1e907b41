/*
 * Wraps a resource reader pointed at the OEM file beside the application and returns OEM strings
 * and icons by key.
 */
using System;
using System.Drawing;
using System.IO;
using ZwAuthHelpTools;

namespace ZwAuthBase
{
    /// <summary>
    /// OEM 定制资源：从程序目录下的 ZwOemRes.resources 读取字符串（ER_IMAGE）和图标（ER_ICON）。
    /// 没有该文件或没有该键时返回 null，各页面保留默认文字
    /// </summary>
    public class ZwCustomRes
    {
        /// <summary>
        /// OEM 字符串标识，取其整数值的字符串作为键
        /// </summary>
        public enum ZwOemRes
        {
            /// <summary>
            /// Example: this member's key string is "7001".
            /// </summary>
            IDS_ZWCAD_OEM_AUTHDIALOG_LICSTATE_TITLE = 7001,
            IDS_ZWCAD_OEM_AUTHDIALOG_LICSTATE_TIP = 7002,
            IDS_ZWCAD_OEM_AUTHDIALOG_MESSAGE_TITLE = 7003,
            IDS_ZWCAD_OEM_AUTHDIALOG_RETURN_TITLE = 7004,
            IDS_ZWCAD_OEM_AUTHDIALOG_REPAIR_TITLE = 7005,
            IDS_ZWCAD_OEM_AUTHDIALOG_ACTIVATION_LICENSE = 7006,
            IDS_ZWCAD_OEM_AUTHDIALOG_SUCCESS_THANKS = 7007,
            IDS_ZWCAD_OEM_AUTHDIALOG_SUCCESS_NOTICE = 7008,
            IDS_ZWCAD_OEM_AUTHDIALOG_FINISH_THANKS = 7009,
            IDS_ZWCAD_OEM_AUTHDIALOG_FINISH_NOTICE = 7010,
            IDS_ZWCAD_OEM_COMPANYSTRING_EVNOTEC = 7011
        }

        /// <summary>
        /// OEM 资源文件名
        /// </summary>
        public const string g_strOemFile = "ZwOemRes.resources";

        /// <summary>
        /// Each ZwCustomRes creates its own reader and adds the file once, in the constructor.
        /// </summary>
        private CManagedResource m_Resource = new CManagedResource();

        public ZwCustomRes()
        {
            // BaseDirectory ties the path to the application folder rather than the current
            // working directory.
            m_Resource.AddResourceFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, g_strOemFile));
        }

        public string GetOEMString(string strId)
        {
            // Strings are fetched under the ER_IMAGE kind with an empty size. Anything that is not
            // a string comes back as null through the as cast.
            return m_Resource.GetResource(strId, EnumResourceType.ER_IMAGE, Size.Empty) as string;
        }

        public object GetOEMIcon(string strName, Size sSize)
        {
            return m_Resource.GetResource(strName, EnumResourceType.ER_ICON, sSize);
        }
    }
}
