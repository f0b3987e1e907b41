namespace ZwAuthBase
{
    /// <summary>
    /// 消息接口：窗口与页面只通过消息中心通信
    /// </summary>
    public interface IZwWpfMsg
    {
        /// <summary>
        /// 同步消息 阻塞，直到所有对象处理后返回
        /// </summary>
        void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam);

        /// <summary>
        /// 异步消息 不阻塞，立刻返回，由 WPF 调度器稍后处理
        /// </summary>
        void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam);

        /// <summary>
        /// 消息处理
        /// </summary>
        void OnMessage(MsgType nId, object wParam, object lParam);
    }
}
