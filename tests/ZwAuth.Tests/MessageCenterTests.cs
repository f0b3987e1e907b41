/*
 * Checks the message center's delivery rules with recording receivers: subscription filtering with
 * fallback to everyone, priority order, explicit targets, unsubscribing, and replies sent from
 * inside OnMessage. Each test uses its own center and shared log and asserts the exact order of
 * log entries.
 */
using System;
using System.Collections.Generic;
using Xunit;
using ZwAuthBase;

namespace ZwAuth.Tests
{
    public class MessageCenterTests
    {
        /// <summary>
        /// Records what reaches it as "name:number" (older names share their number with the
        /// newer ones); an optional reply runs inside OnMessage.
        /// </summary>
        class Receiver : IZwWpfMsg
        {
            public string m_strName;
            public List<string> m_lstLog;
            /// <summary>
            /// When set, runs after logging, so a reply's own entries follow the entry of the
            /// message that caused it.
            /// </summary>
            public Action<MsgType> m_Reply;

            public Receiver(string strName, List<string> lstLog) { m_strName = strName; m_lstLog = lstLog; }

            public void SendMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam) { }
            public void PostMessage(object sender, object oTarget, MsgType nId, object wParam, object lParam) { }

            public void OnMessage(MsgType nId, object wParam, object lParam)
            {
                m_lstLog.Add(Entry(m_strName, nId));
                if (m_Reply != null) m_Reply(nId);
            }
        }

        static string Entry(string strName, MsgType nId)
        {
            // Example: page receiving WpfToPage_FilePath logs "page:51".
            return strName + ":" + (int)nId;
        }

        /// <summary>
        /// xUnit creates a new test-class instance per test, so these fields start empty each time.
        /// </summary>
        CWpfMessageCenter m_MsgCenter = new CWpfMessageCenter();
        List<string> m_lstLog = new List<string>();

        Receiver Register(string strName, int nPriority)
        {
            Receiver obj = new Receiver(strName, m_lstLog);
            m_MsgCenter.RegistObject(obj, nPriority, 50);
            return obj;
        }

        [Fact]
        public void BroadcastGoesToSubscribersOnlyAndToEveryoneWhenNoneSubscribed()
        {
            Receiver window = Register("window", 0);
            Receiver page = Register("page", (int)MsgPriority.Normal);
            // Subscribed but never registered, so it must never appear in the log.
            Receiver unregistered = new Receiver("unregistered", m_lstLog);
            m_MsgCenter.SubscribeMsg(page, MsgType.WpfToPage_FilePath);
            m_MsgCenter.SubscribeMsg(unregistered, MsgType.WpfToPage_FilePath);

            m_MsgCenter.SendMessage(null, null, MsgType.WpfToPage_FilePath, "a.xml", 1);
            // PageToWpf_Exit has no subscriber, so it reaches every registered object. Page comes
            // first, which requires MsgPriority.Normal to rank above 0.
            m_MsgCenter.SendMessage(null, null, MsgType.PageToWpf_Exit, null, null);

            Assert.Equal(new[] { Entry("page", MsgType.WpfToPage_FilePath), Entry("page", MsgType.PageToWpf_Exit), Entry("window", MsgType.PageToWpf_Exit) }, m_lstLog);
        }

        [Fact]
        public void ObjectsAreServedByPriorityThenRegistrationOrderAndRegisteredOnce()
        {
            Register("low", 0);
            Receiver first = Register("first", 5);
            Register("second", 5);
            Register("high", 9);
            // Ignored: first keeps priority 5 and stays ahead of second, which has the same
            // priority but registered later.
            m_MsgCenter.RegistObject(first, 20, 50);

            m_MsgCenter.SendMessage(null, null, MsgType.SETFONT, 1, null);

            // Expected order: high (9), first (5), second (5), low (0).
            Assert.Equal(new[] { Entry("high", MsgType.SETFONT), Entry("first", MsgType.SETFONT), Entry("second", MsgType.SETFONT), Entry("low", MsgType.SETFONT) }, m_lstLog);
        }

        [Fact]
        public void TargetGetsTheMessageAloneAndAnUnregisteredTargetNothing()
        {
            Receiver window = Register("window", 0);
            Receiver page = Register("page", 0);
            // The window's subscription does not matter here, since an explicit target bypasses
            // subscriptions.
            m_MsgCenter.SubscribeMsg(window, MsgType.WpfToPage_NettyPath);

            m_MsgCenter.SendMessage(null, page, MsgType.WpfToPage_NettyPath, "srv", "27000");
            // A target that was never registered gets nothing, so only the page's entry is
            // expected.
            m_MsgCenter.SendMessage(null, new Receiver("stranger", m_lstLog), MsgType.WpfToPage_NettyPath, "srv", "27000");

            Assert.Equal(new[] { Entry("page", MsgType.WpfToPage_NettyPath) }, m_lstLog);
        }

        [Fact]
        public void UnSubscribeStopsDeliveryButKeepsTheObjectRegistered()
        {
            Receiver page = Register("page", 0);
            Receiver other = Register("other", 0);
            m_MsgCenter.SubscribeMsg(page, MsgType.WpfToPage_Exit);
            m_MsgCenter.SubscribeMsg(other, MsgType.WpfToPage_Exit);

            m_MsgCenter.UnSubscribeMsg(page);
            // Only other is still subscribed, so only it logs.
            m_MsgCenter.SendMessage(null, null, MsgType.WpfToPage_Exit, null, null);
            m_MsgCenter.UnSubscribeMsg(other);
            // Now nobody is subscribed, so the fallback reaches both, in registration order
            // because their priorities tie.
            m_MsgCenter.SendMessage(null, null, MsgType.WpfToPage_Exit, null, null);

            Assert.Equal(new[] { Entry("other", MsgType.WpfToPage_Exit), Entry("page", MsgType.WpfToPage_Exit), Entry("other", MsgType.WpfToPage_Exit) }, m_lstLog);
        }

        [Fact]
        public void ReplySentFromOnMessageArrivesBeforeSendMessageReturns()
        {
            // The return page asks under its older name; the window answers under its newer one.
            Receiver page = Register("page", (int)MsgPriority.Normal);
            Receiver window = Register("window", 0);
            m_MsgCenter.SubscribeMsg(window, MsgType.PageToWpf_EnquireNettyPath);
            // The reply is sent from inside window's OnMessage and targets page directly.
            window.m_Reply = nId => m_MsgCenter.SendMessage(null, page, MsgType.WpfToPage_NettyPath, "srv", "27000");

            // The older name has the same value as PageToWpf_EnquireNettyPath, so window's
            // subscription matches it and the log shows 15.
            m_MsgCenter.SendMessage(null, null, MsgType.IDLM_FULFILLMENTID_LICSERVERIPPORT, page, null);
            m_lstLog.Add("returned");

            // "returned" comes last, which proves the reply was delivered within the outer
            // SendMessage.
            Assert.Equal(new[] { Entry("window", MsgType.PageToWpf_EnquireNettyPath), Entry("page", MsgType.WpfToPage_NettyPath), "returned" }, m_lstLog);
        }
    }
}
