/*
 * Keeps one shared registry of message objects ordered by priority, plus per-object subscriptions,
 * and delivers each message by calling OnMessage directly. Objects must be registered before
 * anything reaches them. Subscribing only narrows which broadcasts they receive.
 */
using System;
using System.Collections.Generic;
using System.Windows.Threading;

namespace ZwAuthBase
{
    /// <summary>
    /// 全局帮助类，保存唯一的消息中心
    /// </summary>
    public static class ZwWpfHelp
    {
        public static CWpfMessageCenter m_MsgCenter = new CWpfMessageCenter();
    }

    /// <summary>
    /// 消息中心：登记对象、订阅消息并分发消息
    /// </summary>
    public class CWpfMessageCenter
    {
        #region 变量或字段
        /// <summary>
        /// 已登记对象，优先级高的在前，同优先级按登记先后排列
        /// </summary>
        private List<IZwWpfMsg> m_lstObjects = new List<IZwWpfMsg>();

        private Dictionary<IZwWpfMsg, int> m_dicPriority = new Dictionary<IZwWpfMsg, int>();

        /// <summary>
        /// 每个对象订阅的消息
        /// </summary>
        private Dictionary<IZwWpfMsg, List<MsgType>> m_dicSubscribe = new Dictionary<IZwWpfMsg, List<MsgType>>();
        #endregion

        /// <summary>
        /// 登记对象；同一对象只登记一次。nMsgCount 为调用方给出的消息数，消息同步分发，不需要队列
        /// </summary>
        public void RegistObject(IZwWpfMsg obj, int nPriority, int nMsgCount)
        {
            if (m_dicPriority.ContainsKey(obj)) return;

            // Inserts before the first lower-priority entry. With priorities 9, 5, 5, 0, a new 5
            // goes after the earlier 5s and before the 0. With no lower entry it is appended.
            int nPos = m_lstObjects.FindIndex(o => m_dicPriority[o] < nPriority);
            m_lstObjects.Insert(nPos == -1 ? m_lstObjects.Count : nPos, obj);
            // A second RegistObject call for the same object returns early, keeping its first
            // priority and position.
            m_dicPriority.Add(obj, nPriority);
        }

        /// <summary>
        /// 订阅广播消息
        /// </summary>
        public void SubscribeMsg(IZwWpfMsg obj, MsgType nId)
        {
            if (!m_dicSubscribe.ContainsKey(obj)) m_dicSubscribe.Add(obj, new List<MsgType>());
            if (!m_dicSubscribe[obj].Contains(nId)) m_dicSubscribe[obj].Add(nId);
        }

        /// <summary>
        /// 取消对象的全部订阅；对象仍保持登记
        /// </summary>
        public void UnSubscribeMsg(IZwWpfMsg obj)
        {
            m_dicSubscribe.Remove(obj);
        }

        /// <summary>
        /// 同步消息。目标为已登记对象时只发给它；目标为空时广播给订阅了该消息的已登记对象，
        /// 无人订阅时发给全部已登记对象
        /// </summary>
        public void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            List<IZwWpfMsg> lstTargets;
            if (oTarget != null)
            {
                // An explicit target that was never registered receives nothing, and subscriptions
                // are ignored for it.
                lstTargets = m_lstObjects.FindAll(o => o == oTarget);
            }
            else
            {
                lstTargets = m_lstObjects.FindAll(o => m_dicSubscribe.ContainsKey(o) && m_dicSubscribe[o].Contains(nId));
                // Copied so that the fallback list does not change if m_lstObjects changes while
                // handlers run.
                if (lstTargets.Count == 0) lstTargets = new List<IZwWpfMsg>(m_lstObjects);
            }

            // 处理过程中可能登记新对象，所以遍历的是副本
            foreach (IZwWpfMsg obj in lstTargets)
            {
                obj.OnMessage(nId, wParam, lParam);
            }
        }

        /// <summary>
        /// 异步消息，与 SendMessage 的分发相同，由当前线程的 WPF 调度器稍后执行
        /// </summary>
        public void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam)
        {
            // Targets are resolved when the queued call runs, not when it is posted.
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => SendMessage(sender, oTarget, nId, wParam, lParam)));
        }
    }
}
