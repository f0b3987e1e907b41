namespace ZwActivation
{
    /// <summary>
    /// 启动程序从命令行设置的产品、版本和语言
    /// </summary>
    public static class ZwActivationResource
    {
        /// <summary>
        /// /product 开关的值
        /// </summary>
        public static string ProductNameString = "";

        /// <summary>
        /// 启动程序的程序集版本
        /// </summary>
        public static string ProgramVersionSring = "";

        /// <summary>
        /// /language 开关的值
        /// </summary>
        public static string LocalIdString = "";
    }
}
