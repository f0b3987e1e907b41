// Stand-in for the managed wrapper of the native licence engine, which cannot be had here.
// It keeps what the window hands it and answers every licence request with a refusal: it makes
// no key, and it never reports a licence.
using System;
using System.Collections.Generic;
using System.Linq;
using ZwAuthBase;

namespace ZwManagedWrapper
{
    public class CMWCppWrapper
    {
        /// <summary>
        /// The window's SetResultInfoToWPF, handed in by the program that opens the window.
        /// </summary>
        public static Action<string, int, int, int> g_ResultHandler;

        /// <summary>
        /// The values the window set since its last request, by setter name.
        /// </summary>
        private Dictionary<string, string> m_dicValues = new Dictionary<string, string>();

        public void SetEntitlemtID(string strValue) { m_dicValues["EntitlemtID"] = strValue; }
        public void SetFulfillmtID(string strValue) { m_dicValues["FulfillmtID"] = strValue; }
        public void SetExpiration(string strValue) { m_dicValues["Expiration"] = strValue; }
        public void SetRspFileName(string strValue) { m_dicValues["RspFileName"] = strValue; }
        public void SetLicServerIP(string strValue) { m_dicValues["LicServerIP"] = strValue; }
        public void SetLicServerPort(string strValue) { m_dicValues["LicServerPort"] = strValue; }
        public void SetNetLockLicServerIP(string strValue) { m_dicValues["NetLockLicServerIP"] = strValue; }
        public void SetNetLockLicServerPort(string strValue) { m_dicValues["NetLockLicServerPort"] = strValue; }
        public void SetShortCodeResponse(string strValue) { m_dicValues["ShortCodeResponse"] = strValue; }
        public void SetRegKeyRegCode(string strValue) { m_dicValues["RegKeyRegCode"] = strValue; }
        public void SetDongleLicenseCode(string strValue) { m_dicValues["DongleLicenseCode"] = strValue; }
        public void SetDongleUserInfo(string strValue) { m_dicValues["DongleUserInfo"] = strValue; }
        public void SetRegeditValue(string strName, string strValue) { m_dicValues[strName] = strValue; }

        /// <summary>
        /// The engine's entry: activation, return and repair requests are refused through the
        /// window's result method; every other message gets no answer.
        /// </summary>
        public void SendWPFUIMessage(int nMsg)
        {
            int nProcess;
            switch ((MsgType)nMsg)
            {
                case MsgType.PageToWpf_ActiveFulfillmtId:
                case MsgType.PageToWpf_RspFilename:
                case MsgType.PageToWpf_TryOfflineFulfillmtIdAndLicserver:
                case MsgType.PageToWpf_UsbkeyFulfillmtId:
                case MsgType.PageToWpf_UsbkeyFulfillmtIdInfo:
                case MsgType.PageToWpf_RegKeyRegCode:
                case MsgType.PageToWpf_PAGE4_BACK:
                case MsgType.PageToWpf_OfflineLicFulfillmtId:
                case MsgType.PageToWpf_ActiveFrame_Page3:
                    nProcess = (int)ZwResultProcess.AffirmAuth;
                    break;
                case MsgType.IDLM_RETURNFROMSERVER:
                case MsgType.PageToWpf_ExitRspPath:
                case MsgType.PageToWpf_ExitFulfillmtIdAndLicserver:
                case MsgType.IDLM_SHORT_RETURNCODE:
                case MsgType.IDLM_SAVEREQUEST:
                case MsgType.IDLM_SHORT_RETURNREQUEST:
                    nProcess = (int)ZwResultProcess.ReturnLicense;
                    break;
                case MsgType.ID_Load_RepairResponse:
                case MsgType.ID_Generate_BorrowLicense:
                case MsgType.ID_Load_Repair_Short_Code:
                case MsgType.ID_Create_RepairRequest:
                    nProcess = (int)ZwResultProcess.RepairLicense;
                    break;
                default:
                    m_dicValues.Clear();
                    return;
            }

            string strValues = string.Join(", ", m_dicValues.Select(kv => kv.Key + " = " + kv.Value));
            m_dicValues.Clear();
            string strInfo = string.Format("Request {0} ({1}) refused: no licence engine is installed.", (MsgType)nMsg, strValues);
            if (g_ResultHandler != null) g_ResultHandler(strInfo, 0, nProcess, (int)ZwAuthType.Single);
        }
    }
}
