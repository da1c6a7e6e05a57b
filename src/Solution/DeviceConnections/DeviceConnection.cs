/*
 * Abstract base for a connection to one attendance or access device. The constructor copies a
 * fixed set of configuration values into protected fields. Each concrete connection implements the
 * long list of abstract operations at the end, reading those fields and setting the type,
 * connection and error fields itself. Subclasses report what happens on the device through the
 * protected raiser methods, which forward to the public events that callers subscribe to. After a
 * failure, the _lastError field, which only subclasses set, is turned into a Portuguese message by
 * GetStringFromLastError.
 */
using System;
using System.Collections;
using System.Data;

namespace DeviceConnections
{
    /// <summary>
    /// Signature of the connect and disconnect events, which carry the sender and the device
    /// identifier and no other data.
    /// </summary>
    public delegate void DeviceConnEventHandler(object sender, string idDevice);

    /// <summary>
    /// Cannot be created directly: the constructor is protected and the operations are abstract, so
    /// every device family needs its own subclass.
    /// </summary>
    public abstract class DeviceConnection
    {
        #region Atributos

        protected string _idDevice;
        protected string _name;
        protected string _location;
        /// <summary>
        /// The device password is kept as an int, while SetUserInfo takes user passwords as
        /// strings.
        /// </summary>
        protected int _password;
        protected string _ip;
        protected int _port;
        protected bool _enable;
        protected int _machineNumber;
        protected bool _timeDevice;
        protected bool _accessDevice;
        protected bool _pushDevice;
        /// <summary>
        /// Typed as object, so a subclass must cast it to whatever server type it expects.
        /// </summary>
        protected object _pushServer;
        protected string _serialNumber;
        protected bool _deleteMovimentsAfterImport;
        protected bool _isIntegrated;
        protected bool _needCardConversion;
        protected bool _needSentTwoCards;
        protected int _numberToAddTwoCards;
        protected bool _useGroups;
        protected int _addHoursInDaylightSavings;
        protected int _deviceTimeZone;
        protected int _valueAddInSummerTime;
        protected bool _timeAndAccessMovementDefinedInDevice;
        protected bool _exclusiveTaskDevice;
        protected int _secondsToIgnoreMovementsFromIntegrationDevice;
        protected bool _realTimeMovs;

        /// <summary>
        /// The fields from here down are not set by the constructor, and until a subclass assigns
        /// them they keep their defaults: the enums their zero value, _connected false, and the
        /// Hashtable and _lastErrorString null.
        /// </summary>
        protected TimeTrackDevicesType _timeTrackDeviceType;
        protected DevicesType _deviceType;
        protected Hashtable _kspIdDevRelations;
        protected bool _connected;
        /// <summary>
        /// Read by GetStringFromLastError; if it holds a code that method does not list, the
        /// message is empty.
        /// </summary>
        protected LastError _lastError;
        protected string _lastErrorString;

        #endregion

        #region Enumerados

        /// <summary>
        /// With no explicit values these number 0, 1 and 2; the tests compare a verify event's
        /// integer VerifyMode with (int)Fingerprint, that is 0.
        /// </summary>
        public enum DBFingerVeinsFaceVerify
        {
            Fingerprint,
            FingerVeins,
            Face
        }

        #endregion

        #region Contrutores

        /// <summary>
        /// Assigns each argument to its field and does nothing more: no value is checked, so null
        /// strings, empty IPs or negative ports are kept as given, and any validation is up to the
        /// subclass.
        /// </summary>
        protected DeviceConnection(string idDevice, string name, string location, int password, string ip, int port, bool enable,
                                   int machineNumber, bool timeDevice, bool accessDevice, bool pushDevice, object pushServer, string serialNumber,
                                   bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards, int numberToAddTwoCards, bool useGroups,
                                   int addHoursInDaylightSavings, int deviceTimeZone, int valueAddInSummerTime, bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice,
                                   int secondsToIgnoreMovementsFromIntegrationDevice, bool realTimeMovs)
        {
            _idDevice = idDevice;
            _name = name;
            _location = location;
            _password = password;
            _ip = ip;
            _port = port;
            _enable = enable;
            _machineNumber = machineNumber;
            _timeDevice = timeDevice;
            _accessDevice = accessDevice;
            _pushDevice = pushDevice;
            _pushServer = pushServer;
            _serialNumber = serialNumber;
            _deleteMovimentsAfterImport = deleteMovimentsAfterImport;
            _isIntegrated = isIntegrated;
            _needCardConversion = needCardConversion;
            _needSentTwoCards = needSentTwoCards;
            _numberToAddTwoCards = numberToAddTwoCards;
            _useGroups = useGroups;
            _addHoursInDaylightSavings = addHoursInDaylightSavings;
            _deviceTimeZone = deviceTimeZone;
            _valueAddInSummerTime = valueAddInSummerTime;
            _timeAndAccessMovementDefinedInDevice = timeAndAccessMovementDefinedInDevice;
            _exclusiveTaskDevice = exclusiveTaskDevice;
            _secondsToIgnoreMovementsFromIntegrationDevice = secondsToIgnoreMovementsFromIntegrationDevice;
            _realTimeMovs = realTimeMovs;
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Read-only to callers; returns whatever the subclass stored in _timeTrackDeviceType, or
        /// the enum's zero value if it stored nothing.
        /// </summary>
        public TimeTrackDevicesType TimeTrackDeviceType
        {
            get { return _timeTrackDeviceType; }
        }

        /// <summary>
        /// Same rule as above: the value comes only from a subclass assignment to _deviceType.
        /// </summary>
        public DevicesType DeviceType
        {
            get { return _deviceType; }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// C# lets only the declaring class invoke an event, so subclasses raise these through the
        /// protected methods below. The first two use the custom delegate; the rest use
        /// EventHandler with their own argument types.
        /// </summary>
        public event DeviceConnEventHandler OnConnectedDevice;
        public event DeviceConnEventHandler OnDisconnectedDevice;
        public event EventHandler<DeviceConnErrorEventArgs> OnErrorConnectingDevice;
        public event EventHandler<DeviceConnVerifyEventArgs> OnUserVerify;
        public event EventHandler<DeviceConnNotVerifyEventArgs> OnUserNotVerify;
        public event EventHandler<FingerEventArgs> OnFingerOnDevice;
        public event EventHandler<EnrollFingerEventArgs> OnEnrollFingerDevice;

        /// <summary>
        /// Each raiser reads the event's delegate once with ?.Invoke, so nothing happens when there
        /// are no subscribers. Subscribers run synchronously on the caller's thread in subscription
        /// order, and an exception thrown by one skips the rest and goes back to the subclass.
        /// </summary>
        protected void ConnectedDevice(object sender, string idDevice)
        {
            OnConnectedDevice?.Invoke(sender, idDevice);
        }

        protected void DisconnectedDevice(object sender, string idDevice)
        {
            OnDisconnectedDevice?.Invoke(sender, idDevice);
        }

        protected void ErrorConnectingDevice(object sender, DeviceConnErrorEventArgs e)
        {
            OnErrorConnectingDevice?.Invoke(sender, e);
        }

        protected void UserVerify(object sender, DeviceConnVerifyEventArgs e)
        {
            OnUserVerify?.Invoke(sender, e);
        }

        protected void UserNotVerify(object sender, DeviceConnNotVerifyEventArgs e)
        {
            OnUserNotVerify?.Invoke(sender, e);
        }

        protected void FingerOnDevice(object sender, FingerEventArgs e)
        {
            OnFingerOnDevice?.Invoke(sender, e);
        }

        protected void EnrollFingerDevice(object sender, EnrollFingerEventArgs e)
        {
            OnEnrollFingerDevice?.Invoke(sender, e);
        }

        #endregion

        #region Erros

        /// <summary>
        /// Maps the stored error code to a fixed Portuguese message. For example, the ERROR_DELETE
        /// text is the one the tests expect in the error event after a failed DeleteEnrollData.
        /// </summary>
        public string GetStringFromLastError()
        {
            switch (_lastError)
            {
                case LastError.ERROR_CONNECTING:
                    return "Erro de liga\u00E7\u00E3o ao equipamento.";
                case LastError.ERROR_MEMORYFULL:
                    return "Mem\u00F3ria do equipamento cheia.";
                case LastError.ERROR_DELETE:
                    return "Erro ao apagar os dados do equipamento.";
                case LastError.ERROR_BUSY:
                    return "O equipamento est\u00E1 ocupado.";
                case LastError.ERROR_WRITE:
                    return "Erro ao escrever os dados no equipamento.";
                case LastError.ERROR_CHANGE_TIME_ACCESS_PERIOD_NOT_SUPPORTED:
                    return "O equipamento n\u00E3o suporta a altera\u00E7\u00E3o dos per\u00EDodos de acesso.";
                // Any code not listed above gives string.Empty, never null.
                default:
                    return string.Empty;
            }
        }

        #endregion

        #region Membros de IClockedDevice

        /// <summary>
        /// Every abstract member below must be overridden by each concrete subclass, even where the
        /// device cannot do the operation; how such a call answers is up to the subclass.
        /// </summary>
        public abstract bool ConnectCOM();
        public abstract bool Disconnect();
        public abstract bool CancelOperation();
        /// <summary>
        /// SetEnrollData has three overloads: this one takes a template string only, the next adds
        /// raw template bytes, and the third adds those bytes and an int named versionFingerPrint.
        /// </summary>
        public abstract bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword);
        public abstract bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes);
        public abstract bool SetFace(int machineNumber, int dwEnrollNumber, int faceIndex, string strFaceData, int length);
        public abstract bool DeleteEnrollData(int dwEnrollnumber, int dwBackupNumber);
        public abstract bool StartEnroll(int userId, int fingerID);
        public abstract string ReadFingerPrint();
        public abstract DataTable ReadFingerPrintZKUSBv10();
        public abstract bool SwitchRelay(string idDevice, int doorNumber, bool activate);
        public abstract bool InitSDK();
        public abstract bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, string startTime, string endTime);
        /// <summary>
        /// Differs from the SetUserInfo above only by the hasAccess flag and the group string.
        /// </summary>
        public abstract bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, bool hasAccess, string group, string startTime, string endTime);
        public abstract DataTable GetUserInfo(int dwEnrollNumber);
        public abstract DataTable GetAllUserInfo();
        /// <summary>
        /// A separate abstract member from the parameterless GetAllUserInfo, asking for
        /// fingerprints, faces and palm data flag by flag; a subclass defines how the two relate.
        /// </summary>
        public abstract DataTable GetAllUserInfo(bool getFingerPrint, bool getFaces, bool getPalm);
        public abstract int GetDeviceInfo(int dwInfo);
        public abstract string FirmwareVersion();
        public abstract bool StartIdentifyMode();
        public abstract bool EnableDevice(bool enable);
        public abstract bool Restart();
        public abstract bool ClearAdministrators();
        /// <summary>
        /// ClearLog and GetGeneralLogData take the same byPeriod, startDate and endDate trio.
        /// </summary>
        public abstract bool ClearLog(bool byPeriod, DateTime startDate, DateTime endDate);
        public abstract bool ClearAllData();
        public abstract bool SetDeviceTime(int timeZoneGMT);
        public abstract bool RemoveIDFromHashTable(string key);
        public abstract bool ConnectEthernet();
        public abstract bool CheckConnection();
        public abstract void SetCardNumber(int index, uint cardNumber);
        public abstract bool RefreshData();
        public abstract bool ReleaseMovimentsOnBuffer();
        public abstract bool StartRealTimeReads();
        public abstract bool StopRealTimeReads();
        public abstract bool UnlockDoor(int delay, int doorNumber);
        public abstract bool Beep(int delayMS);
        public abstract bool PlaySound(int index);
        public abstract bool ClearLCD();
        public abstract bool WriteToLCD(int row, int col, string text);
        public abstract int GetDeviceStatus(int dwInfo);
        public abstract DataTable GetGeneralLogData(bool byPeriod, DateTime startDate, DateTime endDate);
        public abstract string ProductCode();
        public abstract DataTable GetEnrollDataStr(int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber);
        public abstract bool SetAccessPeriodOfTime(DateTime startTime1, DateTime stopTime1, DateTime startTime2, DateTime stopTime2, DateTime startTime3, DateTime stopTime3);
        public abstract bool SetUserTZ(int enrollNumber, ArrayList timeZoneIds);
        public abstract bool EnableUser(int enrollNumber, bool enable);
        public abstract bool SetUserGroup(int enrollNumber, string idGroup, int userGroup);
        public abstract bool SetGroupTZ(int groupId, ArrayList timeZoneIds);
        public abstract bool SetTZInfo(int timeZoneNumber, Hashtable weekTimeZone);
        /// <summary>
        /// SetCompleteUserInfo has three overloads. The first two take the card number as uint and
        /// face templates as bytes, the second adding a schedule group; the third takes the card as
        /// a string and the faces as a DataTable.
        /// </summary>
        public abstract bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, int numberOfFingers, byte[] templates, int rfidCustomID, byte[] faceTemplates);
        public abstract bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, int numberOfFingers, byte[] templates, int rfidCustomID, int scheduleGroup, byte[] faceTemplates);
        public abstract bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, string RFIDCardnumber, int numberOfFingers, byte[] templates, int cardCustomID, int scheduleGroup, DataTable dtFaces);
        public abstract DataTable GetNewRecords();
        /// <summary>
        /// Restart and UnlockDoor each have an overload taking an idDevice string beside the one
        /// without it.
        /// </summary>
        public abstract bool Restart(string idDevice);
        public abstract bool UnlockDoor(string idDevice, int delay, int doorNumber, bool manualClosing);
        public abstract bool ReadCard();
        /// <summary>
        /// After the id come 30 ints: three for each of the seven weekdays (21) and three for each
        /// of three holiday entries (9).
        /// </summary>
        public abstract bool SetTimeZone(string idTimeZone, int Sun1, int Sun2, int Sun3, int Mon1, int Mon2, int Mon3, int Tue1, int Tue2, int Tue3, int Wed1, int Wed2, int Wed3, int Thu1, int Thu2, int Thu3, int Fri1, int Fri2, int Fri3, int Sat1, int Sat2, int Sat3, int Hol1Time1, int Hol1Time2, int Hol1Time3, int Hol2Time1, int Hol2Time2, int Hol2Time3, int Hol3Time1, int Hol3Time2, int Hol3Time3);
        public abstract bool SetUserAuthorize(string idEmployee, string idTimeZone, int AuthorizeDoorId);
        public abstract bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes, int versionFingerPrint);
        public abstract string ReadTag();
        public abstract bool WriteTag(string tagNumber);
        public abstract byte[] StartEnrollWithReturn(int userId, int fingerID);
        public abstract string ReadCardWithReturn();
        public abstract string ReadSystemInfo();
        public abstract string ReadConfig();
        public abstract bool SetConfigurations(bool dhcp, bool useServer, bool syncTime, string ipAddress, string gateway, string subnetMask, string serverIP, string port);
        public abstract bool setInbioMultiCard(string index, string doorId, string group1, string group2, string group3, string group4, string group5);
        public abstract bool deleteInbioMultiCard(string index, string group);
        public abstract bool SetPalm(int machineNumber, int dwEnrollNumber, int index, string template);
        /// <summary>
        /// Returns success as a bool and hands text back through strResult, which an override must
        /// assign on every path, as C# requires for out parameters.
        /// </summary>
        public abstract bool InbioData(int type, string tableName, string data, string filter, string options, out string strResult);
        public abstract bool SendInbioInformation();
        public abstract string ScreenShot(string path);
        public abstract bool SendTextLedPanel(int window, string text, string color, int font);
        public abstract bool SendStaticTextLedPanel(int window, string text, string color, int font, int width, int height);
        public abstract bool SendPictureLedPanel(int window, int width, int height, string picture);
        public abstract bool SupremaRemoveDoor();
        public abstract bool SupremaAddDoor(string doorName, int timeout, int relay, int doorPort, int doorSwitchType);
        public abstract bool SupremaAuthConfig(string authMode, bool useServerMatching, bool useFullAccess, int authTimeout);
        public abstract bool SupremSystemConfig(int timezone, bool syncTime, bool useInterphone, bool keyEncrypted, bool useJobCode, bool useAlphanumericID, int cameraFrequency, bool secureTamper);
        public abstract bool ClearCountPeople();

        #endregion
    }
}
