// Stand-in for the terminal maker's SDK (Riss.Devices), which can't be had here.
// The property names DeviceConnection.GetProperty/SetProperty understand; DeviceConnection.cs
// says what each one reads or writes on the simulated terminal.
namespace Riss.Devices
{
    public enum DeviceProperty
    {
        NumOfUsersMgrFp,
        LogCount,
        GeneralLogData,
        AdminLogData,
        DelUser,
        RealTime,
        AutoLink,
        FunctionShutdown,
        TemplateZoneTime,
        TemplateGroup,
        TemplateUnlock,
        TemplateUnlockCom,
        TemplateOptions,
        AutoDSM,
        AutoResetCounter,
        AutoFROCounter,
        BackupAll,
        RestoreAll,
        FunctionGenVerify,
        FunctionLedStatus,
        UploadSound,
        DisplayEncoding
    }

    public enum UserProperty
    {
        Enroll,
        UserName,
        UserInfo,
        Privilege,
        UnlockSetting,
        ExtendRight,
        Birthday
    }
}
