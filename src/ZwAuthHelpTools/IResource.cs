/*
 * Declares the resource kinds and the contract a provider meets: add resource files, then fetch
 * items by name, kind and size.
 */
using System.Drawing;

namespace ZwAuthHelpTools
{
    /// <summary>
    /// 资源种类
    /// </summary>
    public enum EnumResourceType
    {
        ER_IMAGE,
        ER_ICON,
        ER_ORIGIN
    }

    /// <summary>
    /// 资源接口
    /// </summary>
    public interface IResource
    {
        bool AddResourceFile(string sFileRes);

        object GetResource(string sRes, EnumResourceType type, Size sSize);
    }
}
