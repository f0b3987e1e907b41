namespace ZwAuthBase
{
    /// <summary>
    /// 登记优先级；窗口（及部分页面）以 0 登记，低于 Normal
    /// </summary>
    public enum MsgPriority
    {
        Normal = 1
    }

    /// <summary>
    /// 授权类型
    /// </summary>
    public enum ZwAuthType
    {
        Single,
        DongleAuth,
        Reg,
        NetWork,
        None
    }

    /// <summary>
    /// 导航框架显示的页面：0 退回，1 激活，2 修复
    /// </summary>
    public enum ZwFrameType
    {
        Return = 0,
        Activation = 1,
        Repair = 2
    }

    /// <summary>
    /// 结果所属的流程；3 为窗口的"退回本地许可"
    /// </summary>
    public enum ZwResultProcess
    {
        AffirmAuth = 0,
        ReturnLicense = 1,
        RepairLicense = 2
    }

    /// <summary>
    /// 注册授权事件，取值不与任何 MsgType 相同
    /// </summary>
    public enum RegEvent
    {
        RegRetLicence = 1000
    }

    /// <summary>
    /// 向导按钮；Cancel 与 ZwFrameType.Repair 同值，窗口据此在修复后显示退回
    /// </summary>
    public enum WizardButtonType
    {
        Cancel = (int)ZwFrameType.Repair
    }
}
