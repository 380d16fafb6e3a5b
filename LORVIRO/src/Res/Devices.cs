/*
 * Exposes the localized texts of the device screens as static properties, each fetching an
 * IntlMessage from IntlProvider.Current by a fixed key on every read. Nothing is cached, so a
 * change of IntlProvider.Current shows up on the next read, and Current must be set before any
 * property is used. The key string, not the property name, is what gets looked up, so renaming a
 * property changes no lookup, while editing a key needs the same change in the message store.
 */
namespace LORVIRO.Res
{
    /// <summary>
    /// A struct with only static members; it is unrelated to the static Device.Devices list despite
    /// the shared name, since this one lives in LORVIRO.Res.
    /// </summary>
    public struct Devices
    {
        /// <summary>
        /// Each action in this block comes as a pair: a label key and the same key with a
        /// Placeholder suffix.
        /// </summary>
        public static IntlMessage DeviceNewText { get { return IntlProvider.Current.GetMessage("DeviceNewText"); } }
        public static IntlMessage DeviceNewTextPlaceholder { get { return IntlProvider.Current.GetMessage("DeviceNewTextPlaceholder"); } }
        /// <summary>
        /// Edit and view follow the same label and Placeholder pairing as the new-device entry.
        /// </summary>
        public static IntlMessage EditText { get { return IntlProvider.Current.GetMessage("EditText"); } }
        public static IntlMessage EditTextPlaceholder { get { return IntlProvider.Current.GetMessage("EditTextPlaceholder"); } }
        public static IntlMessage ViewText { get { return IntlProvider.Current.GetMessage("ViewText"); } }
        public static IntlMessage ViewTextPlaceholder { get { return IntlProvider.Current.GetMessage("ViewTextPlaceholder"); } }
        /// <summary>
        /// Mark and update pairs; each key is a separate entry that must exist in the store.
        /// </summary>
        public static IntlMessage MarkText { get { return IntlProvider.Current.GetMessage("MarkText"); } }
        public static IntlMessage MarkTextPlaceholder { get { return IntlProvider.Current.GetMessage("MarkTextPlaceholder"); } }
        public static IntlMessage UpdateText { get { return IntlProvider.Current.GetMessage("UpdateText"); } }
        public static IntlMessage UpdateTextPlaceholder { get { return IntlProvider.Current.GetMessage("UpdateTextPlaceholder"); } }
        /// <summary>
        /// The lookup uses exactly the key written here, so the message store must contain that
        /// exact string.
        /// </summary>
        public static IntlMessage GetFactorytText { get { return IntlProvider.Current.GetMessage("GetFactorytText"); } }
        public static IntlMessage GetFactorytTextPlaceholder { get { return IntlProvider.Current.GetMessage("GetFactorytTextPlaceholder"); } }
        /// <summary>
        /// Delete pair, which comes before the clock and door commands.
        /// </summary>
        public static IntlMessage DeleteText { get { return IntlProvider.Current.GetMessage("DeleteText"); } }
        public static IntlMessage DeleteTextPlaceholder { get { return IntlProvider.Current.GetMessage("DeleteTextPlaceholder"); } }
        /// <summary>
        /// The clock and door commands have no Placeholder partner, unlike the entries above them.
        /// </summary>
        public static IntlMessage AdjustTimeClock { get { return IntlProvider.Current.GetMessage("AdjustTimeClock"); } }
        public static IntlMessage RestartClock { get { return IntlProvider.Current.GetMessage("RestartClock"); } }
        public static IntlMessage UnlockDoor { get { return IntlProvider.Current.GetMessage("UnlockDoor"); } }
        public static IntlMessage LockDoor { get { return IntlProvider.Current.GetMessage("LockDoor"); } }
        /// <summary>
        /// From here the label and Placeholder pairing resumes for label editing, set-all and data
        /// transfer.
        /// </summary>
        public static IntlMessage EditLabel { get { return IntlProvider.Current.GetMessage("EditLabel"); } }
        public static IntlMessage EditLabelPlaceholder { get { return IntlProvider.Current.GetMessage("EditLabelPlaceholder"); } }
        public static IntlMessage SetAll { get { return IntlProvider.Current.GetMessage("SetAll"); } }
        public static IntlMessage SetAllPlaceholder { get { return IntlProvider.Current.GetMessage("SetAllPlaceholder"); } }
        public static IntlMessage DataTransfer { get { return IntlProvider.Current.GetMessage("DataTransfer"); } }
        public static IntlMessage DataTransferPlaceholder { get { return IntlProvider.Current.GetMessage("DataTransferPlaceholder"); } }

        #region 读取配置
        /// <summary>
        /// The device-info read action, with the same pairing.
        /// </summary>
        public static IntlMessage ReadDeviceInfo { get { return IntlProvider.Current.GetMessage("ReadDeviceInfo"); } }
        public static IntlMessage ReadDeviceInfoPlaceholder { get { return IntlProvider.Current.GetMessage("ReadDeviceInfoPlaceholder"); } }
        #endregion

        /// <summary>
        /// Title keys, one for each view the key names.
        /// </summary>
        public static IntlMessage Title { get { return IntlProvider.Current.GetMessage("Title"); } }
        public static IntlMessage NewTitle { get { return IntlProvider.Current.GetMessage("NewTitle"); } }
        public static IntlMessage EditTitle { get { return IntlProvider.Current.GetMessage("EditTitle"); } }
        public static IntlMessage ViewTitle { get { return IntlProvider.Current.GetMessage("ViewTitle"); } }
        public static IntlMessage DataTransferTitle { get { return IntlProvider.Current.GetMessage("DataTransferTitle"); } }
        /// <summary>
        /// Results of reading device info: one success key and four failure variants; the caller
        /// picks which one to show.
        /// </summary>
        public static IntlMessage MsgGetInfoSuccess { get { return IntlProvider.Current.GetMessage("MsgGetInfoSuccess"); } }
        /// <summary>
        /// A label and Placeholder pair set between the success and failure keys of the info read.
        /// </summary>
        public static IntlMessage ProgressView { get { return IntlProvider.Current.GetMessage("ProgressView"); } }
        public static IntlMessage ProgressViewPlaceholder { get { return IntlProvider.Current.GetMessage("ProgressViewPlaceholder"); } }
        public static IntlMessage MsgGetInfoFailed { get { return IntlProvider.Current.GetMessage("MsgGetInfoFailed"); } }
        public static IntlMessage MsgGetInfoFailedRetry { get { return IntlProvider.Current.GetMessage("MsgGetInfoFailedRetry"); } }
        public static IntlMessage MsgGetInfoFailedConnectFailed { get { return IntlProvider.Current.GetMessage("MsgGetInfoFailedConnectFailed"); } }
        public static IntlMessage MsgGetInfoFailedReadInfoFailed { get { return IntlProvider.Current.GetMessage("MsgGetInfoFailedReadInfoFailed"); } }

        /// <summary>
        /// Most operations from here have three keys: the operation name, then the same name with
        /// Success and with Falied. MsgUpdateEnroll has only its two outcome keys. A new operation
        /// here needs each of its keys added to the store in exactly this spelling.
        /// </summary>
        public static IntlMessage MsgDeleteDevice { get { return IntlProvider.Current.GetMessage("MsgDeleteDevice"); } }
        public static IntlMessage MsgDeleteDeviceSuccess { get { return IntlProvider.Current.GetMessage("MsgDeleteDeviceSuccess"); } }
        public static IntlMessage MsgDeleteDeviceFalied { get { return IntlProvider.Current.GetMessage("MsgDeleteDeviceFalied"); } }
        public static IntlMessage MsgUpdateEnrollSuccess { get { return IntlProvider.Current.GetMessage("MsgUpdateEnrollSuccess"); } }
        public static IntlMessage MsgUpdateEnrollFalied { get { return IntlProvider.Current.GetMessage("MsgUpdateEnrollFalied"); } }
        /// <summary>
        /// Setting, label editing and set-all follow the same three-key pattern.
        /// </summary>
        public static IntlMessage MsgSetting { get { return IntlProvider.Current.GetMessage("MsgSetting"); } }
        public static IntlMessage MsgSettingSuccess { get { return IntlProvider.Current.GetMessage("MsgSettingSuccess"); } }
        public static IntlMessage MsgSettingFalied { get { return IntlProvider.Current.GetMessage("MsgSettingFalied"); } }
        public static IntlMessage MsgEditLabel { get { return IntlProvider.Current.GetMessage("MsgEditLabel"); } }
        public static IntlMessage MsgEditLabelSuccess { get { return IntlProvider.Current.GetMessage("MsgEditLabelSuccess"); } }
        public static IntlMessage MsgEditLabelFalied { get { return IntlProvider.Current.GetMessage("MsgEditLabelFalied"); } }
        public static IntlMessage MsgSetAll { get { return IntlProvider.Current.GetMessage("MsgSetAll"); } }
        public static IntlMessage MsgSetAllSuccess { get { return IntlProvider.Current.GetMessage("MsgSetAllSuccess"); } }
        public static IntlMessage MsgSetAllFalied { get { return IntlProvider.Current.GetMessage("MsgSetAllFalied"); } }
        /// <summary>
        /// Factory enroll data, clock adjustment and restart follow the same three-key pattern.
        /// </summary>
        public static IntlMessage MsgGetFactoryEnrollData { get { return IntlProvider.Current.GetMessage("MsgGetFactoryEnrollData"); } }
        public static IntlMessage MsgGetFactoryEnrollDataSuccess { get { return IntlProvider.Current.GetMessage("MsgGetFactoryEnrollDataSuccess"); } }
        public static IntlMessage MsgGetFactoryEnrollDataFalied { get { return IntlProvider.Current.GetMessage("MsgGetFactoryEnrollDataFalied"); } }
        public static IntlMessage MsgAdjustTimeClock { get { return IntlProvider.Current.GetMessage("MsgAdjustTimeClock"); } }
        public static IntlMessage MsgAdjustTimeClockSuccess { get { return IntlProvider.Current.GetMessage("MsgAdjustTimeClockSuccess"); } }
        public static IntlMessage MsgAdjustTimeClockFalied { get { return IntlProvider.Current.GetMessage("MsgAdjustTimeClockFalied"); } }
        public static IntlMessage MsgRestartClock { get { return IntlProvider.Current.GetMessage("MsgRestartClock"); } }
        public static IntlMessage MsgRestartClockSuccess { get { return IntlProvider.Current.GetMessage("MsgRestartClockSuccess"); } }
        public static IntlMessage MsgRestartClockFalied { get { return IntlProvider.Current.GetMessage("MsgRestartClockFalied"); } }
        /// <summary>
        /// Door unlock and lock each have the prompt key and both outcome keys.
        /// </summary>
        public static IntlMessage MsgUnlockDoor { get { return IntlProvider.Current.GetMessage("MsgUnlockDoor"); } }
        public static IntlMessage MsgUnlockDoorSuccess { get { return IntlProvider.Current.GetMessage("MsgUnlockDoorSuccess"); } }
        public static IntlMessage MsgUnlockDoorFalied { get { return IntlProvider.Current.GetMessage("MsgUnlockDoorFalied"); } }
        public static IntlMessage MsgLockDoor { get { return IntlProvider.Current.GetMessage("MsgLockDoor"); } }
        public static IntlMessage MsgLockDoorSuccess { get { return IntlProvider.Current.GetMessage("MsgLockDoorSuccess"); } }
        public static IntlMessage MsgLockDoorFalied { get { return IntlProvider.Current.GetMessage("MsgLockDoorFalied"); } }


        /// <summary>
        /// Online state and connection progress texts; each is looked up by exactly the key shown,
        /// with no outcome pairing.
        /// </summary>
        public static IntlMessage MsgDeviceOffline{ get { return IntlProvider.Current.GetMessage("MsgDeviceOffline"); } }
        public static IntlMessage MsgDeviceOnline{ get { return IntlProvider.Current.GetMessage("MsgDeviceOnline"); } }
        public static IntlMessage MsgConnecting { get { return IntlProvider.Current.GetMessage("MsgConnecting"); } }
        public static IntlMessage MsgConnected { get { return IntlProvider.Current.GetMessage("MsgConnected"); } }
        public static IntlMessage MsgConnectFiled { get { return IntlProvider.Current.GetMessage("MsgConnectFiled"); } }


        /// <summary>
        /// Data transfer status keys for failure, in progress and completion.
        /// </summary>
        public static IntlMessage MsgDataTransferFiled { get { return IntlProvider.Current.GetMessage("MsgDataTransferFiled"); } }
        public static IntlMessage MsgDataTransfering { get { return IntlProvider.Current.GetMessage("MsgDataTransfering"); } }
        public static IntlMessage MsgDataTransferCompleted { get { return IntlProvider.Current.GetMessage("MsgDataTransferCompleted"); } }

        //搜索
        public static IntlMessage SearchDevice { get { return IntlProvider.Current.GetMessage("SearchDevice"); } }
        /// <summary>
        /// Search keys: prompt, add title and in-progress text, then results for one device,
        /// several devices or none, and labels for devices already added and new devices.
        /// </summary>
        public static IntlMessage SearchDevicePlaceholder { get { return IntlProvider.Current.GetMessage("SearchDevicePlaceholder"); } }
        public static IntlMessage SearchAddTitle { get { return IntlProvider.Current.GetMessage("SearchAddTitle"); } }
        public static IntlMessage SearchingPlaceholder { get { return IntlProvider.Current.GetMessage("SearchingPlaceholder"); } }
        public static IntlMessage MsgSearchOneDevice { get { return IntlProvider.Current.GetMessage("MsgSearchOneDevice"); } }
        public static IntlMessage MsgSearchedDevices { get { return IntlProvider.Current.GetMessage("MsgSearchedDevices"); } }
        public static IntlMessage MsgNoDeviceFound { get { return IntlProvider.Current.GetMessage("MsgNoDeviceFound"); } }
        public static IntlMessage AddedDevices { get { return IntlProvider.Current.GetMessage("AddedDevices"); } }
        public static IntlMessage AddNewDevices { get { return IntlProvider.Current.GetMessage("AddNewDevices"); } }
    }
}
