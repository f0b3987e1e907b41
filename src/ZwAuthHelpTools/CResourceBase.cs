/*
 * Base for resource lookups: the default methods load nothing and find nothing, and subclasses
 * such as CManagedResource fill both shared dictionaries, one keyed by resource file and one by
 * entry key.
 */
using System.Collections.Generic;
using System.Drawing;

namespace ZwAuthHelpTools
{
    /// <summary>
    /// 资源基类
    /// </summary>
    public abstract class CResourceBase: IResource
    {
        #region 变量或字段
        /// <summary>
        /// 资源列表
        /// </summary>
        protected Dictionary<string, object> m_dicResources = new Dictionary<string, object>();

        /// <summary>
        /// 引用的全局字符变量
        /// </summary>
        protected Dictionary<string, object> m_DicString = new Dictionary<string, object>(100);
        /// <summary>
        /// Sizing the array with a constant declared below it is valid because a const is fixed at
        /// compile time.
        /// </summary>
        protected byte[] bt = new byte[nBufferSize];
        protected const int nBufferSize = 4096;
        #endregion
        /// <summary>
        /// The default reports success without reading the file.
        /// </summary>
        public virtual bool AddResourceFile(string sFileRes)
        {
            return true;
        }

        public virtual object GetResource(string sRes, EnumResourceType type, Size sSize)
        {
            return null;
        }
    }
}
