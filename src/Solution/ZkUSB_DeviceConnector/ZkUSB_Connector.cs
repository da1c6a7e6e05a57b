/*
 * Links a USB fingerprint reader, driven through the ZK fingerprint engine ActiveX control, to the
 * shared DeviceConnection contract. The constructor takes the control from a form object and
 * creates an in-memory template cache, and ConnectCOM starts the engine. Templates loaded with
 * SetEnrollData go into that cache under an id equal to their position in _usersList. Each capture
 * is identified against the cache, the matched id is mapped back to an enroll number, and
 * UserVerify or UserNotVerify is raised. Enrolment begun by StartEnroll finishes in
 * CtrlBioUSB_OnEnroll, and Disconnect frees the cache and clears the list, so templates must be
 * loaded again after reconnecting. Most remaining overrides never reach the reader: they return a
 * fixed value, or record an error and raise ErrorConnectingDevice.
 */
using System;
using System.Collections;
using System.Data;
using DeviceConnections;
using AxZKFPEngXControl;
using AccessUtils;

namespace ZkUSB_DeviceConnector
{
    /// <summary>
    /// The events (UserVerify, UserNotVerify, EnrollFingerDevice, FingerOnDevice, ConnectedDevice,
    /// DisconnectedDevice, ErrorConnectingDevice) and the fields _idDevice, _name, _ip, _connected,
    /// _lastError and _lastErrorString come from DeviceConnection. Every catch block here follows
    /// one pattern: set _lastError, rebuild _lastErrorString with GetStringFromLastError, and raise
    /// ErrorConnectingDevice with the device id, name, ip and the current time.
    /// </summary>
    public class ZkUSB_Connector : DeviceConnection
    {
        #region Atributos

        #region Controle ZK USB

        /// <summary>
        /// Fingerprint engine control taken from the form object in the constructor. Every device
        /// call in this class (engine start and stop, cache, capture, enrolment) goes through this
        /// reference.
        /// </summary>
        private AxZKFPEngX _zkUSBBioDevice;
        /// <summary>
        /// Form object built with this connector passed in; the connector keeps it only as the
        /// source of the engine control.
        /// </summary>
        private ZkUSB_ConnectorFormObj _zKUSBDeviceForm;

        #endregion


        /// <summary>
        /// Holds FingerPrints entries whose position is also the template id used in the engine
        /// cache. PerformSetEnrollData adds an entry under id Count, and DeleteEnrollData empties
        /// an entry without removing it. Both keep position and cache id in step, and
        /// GetEnrollNumber relies on that to turn an identification result into an enroll number.
        /// </summary>
        private ArrayList _usersList;

        /// <summary>
        /// Handle of the engine's template cache. The value -1 means no cache exists: Disconnect
        /// sets it after freeing the cache, and ConnectCOM checks for it to create a new one.
        /// </summary>
        int fpcHandle;
        #endregion

        #region Contrutores

        /// <summary>
        /// Passes most settings straight to the base constructor but fixes three base arguments to
        /// false, null and the empty string. Every base argument from deleteMovimentsAfterImport
        /// onward comes unchanged from the caller.
        /// </summary>
        public ZkUSB_Connector(String idDevice, string name, string location, int password, string ip, int port, bool enable,
                                    int machineNumber, bool timeDevice, bool accessDevice, bool deleteMovimentsAfterImport, bool isIntegrated, bool needCardConversion, bool needSentTwoCards,
                                    int numberToAddTwoCards, bool useGroups, int addHoursInDaylightSavings, int deviceTimeZone, int valueAddInSummerTime,
                                    bool timeAndAccessMovementDefinedInDevice, bool exclusiveTaskDevice, int secondsToIgnoreMovementsFromIntegrationDevice, bool realTimeMovs) :
            base(idDevice, name, location, password, ip, port, enable, machineNumber, timeDevice, accessDevice, false, null, "",
                 deleteMovimentsAfterImport, isIntegrated, needCardConversion, needSentTwoCards, numberToAddTwoCards, useGroups,
                 addHoursInDaylightSavings, deviceTimeZone, valueAddInSummerTime, timeAndAccessMovementDefinedInDevice, exclusiveTaskDevice,
                 secondsToIgnoreMovementsFromIntegrationDevice, realTimeMovs)
        {
            // The form must be built before the next line, because the engine control is read from
            // it.
            _zKUSBDeviceForm = new ZkUSB_ConnectorFormObj(this);
            _zkUSBBioDevice = _zKUSBDeviceForm.ZkUSBBioDevice;
            _timeTrackDeviceType = TimeTrackDevicesType.ZKUSB;
            _deviceType = DevicesType.fingerprintcounter;
            // The cache is created here, before any connection, so the first ConnectCOM finds a
            // valid handle and does not create a second cache.
            fpcHandle = _zkUSBBioDevice.CreateFPCacheDB();

            // Starts with an empty list, matching the empty cache just created, so the first
            // template added gets id 0.
            _usersList = new ArrayList();
            _kspIdDevRelations = new Hashtable();

        }

        #endregion

        #region Eventos

        /// <summary>
        /// Handles the end of an enrolment begun by StartEnroll and reports it through
        /// EnrollFingerDevice. On success the new template is read from the control as a string and
        /// included in the event. On failure the template stays empty, so the length field in the
        /// event is 0.
        /// </summary>
        public void CtrlBioUSB_OnEnroll(object sender, IZKFPEngXEvents_OnEnrollEvent e)
        {
            string txt = string.Empty;
            int err = 0;
            string template = string.Empty;
            // When the action succeeds the message text gets error code 0 and the template; when
            // it fails a different text gets code 4 and no template.
            if (e.actionResult)
            {
                txt = "Impress\u00E3o digital adicionada com sucesso!";
                err = 0;
                template = this._zkUSBBioDevice.GetTemplateAsString();
            }
            else
            {
                txt = "Impress\u00F5es digitais incoerentes!";
                err = 4;
            }
            // Always raised once per enrolment result. The values -1 and 0 and the length are
            // passed positionally; the event argument type defines what they mean.
            this.EnrollFingerDevice(this, new EnrollFingerEventArgs(_idDevice, _name, _ip, -1, 0, template.Length, txt, DateTime.Now, err, template));
        }

        /// <summary>
        /// Forwards the quality value the engine reports for the current finger, so listeners can
        /// show feedback while a finger is being read.
        /// </summary>
        public void CtrlBioUSB_OnFeatureInfo(object sender, IZKFPEngXEvents_OnFeatureInfoEvent e)
        {
            this.FingerOnDevice(this, new FingerEventArgs(_idDevice, _name, _ip, e.aQuality));
        }

        public void CtrlBioUSB_OnImageReceived(object sender, IZKFPEngXEvents_OnImageReceivedEvent e)
        {

        }

        /// <summary>
        /// Runs after each finger capture and identifies the finger against every template in the
        /// cache. The matched cache id goes through GetEnrollNumber, and the result is raised as
        /// UserVerify. No match raises UserNotVerify. The timestamp comes from the host clock at
        /// the moment the event is handled.
        /// </summary>
        public void CtrlBioUSB_OnCapture(object sender, IZKFPEngXEvents_OnCaptureEvent e)
        {
            int score = 8;
            int processedFPNumber = 0;

            // Read before identification so both outcome events carry the moment the capture was
            // handled, not the time the matching finished.
            DateTime sensorTimeStamp = DateTime.Now;

            // While an enrolment is active the capture belongs to enrolment, so it returns early
            // and raises no verify event; the enrolment result arrives through CtrlBioUSB_OnEnroll
            // instead.
            if (_zkUSBBioDevice.IsRegister)
                return;

            string aTemplate = _zkUSBBioDevice.GetTemplateAsString();
            // Matches the captured template against the cache behind fpcHandle. score and
            // processedFPNumber are passed by reference, so the engine may overwrite them; neither
            // is read afterwards. The return value is a cache id, or -1 when nothing matches.
            int userIndex = _zkUSBBioDevice.IdentificationFromStrInFPCacheDB(fpcHandle, aTemplate, ref score, ref processedFPNumber);
            // With no match only UserNotVerify is raised. An id without a list entry still reaches
            // the else branch, and GetEnrollNumber then yields -1 as the enroll number.
            if (userIndex == -1)
            {
                this.UserNotVerify(this, new DeviceConnNotVerifyEventArgs(_idDevice, _name, _ip, sensorTimeStamp));
                return;
            }
            else
            {
                string serialNumberVerify = "-1";
                int versionFinger = -1;

                // Reports a fingerprint verification with fixed values for the remaining fields.
                // For example, cache id 2 raises the event with the EnrollNumber stored at
                // _usersList[2].
                this.UserVerify(this, new DeviceConnVerifyEventArgs(_idDevice, _name, _ip, GetEnrollNumber(userIndex), (int)DeviceConnection.DBFingerVeinsFaceVerify.Fingerprint, sensorTimeStamp, 1, serialNumberVerify, "-1", -1, versionFinger));
                
            }

        }

        public void CtrlBioUSB_OnCaptureToFile(object sender, IZKFPEngXEvents_OnCaptureToFileEvent e)
        {

        }

        public void CtrlBioUSB_OnEnrollToFile(object sender, IZKFPEngXEvents_OnEnrollToFileEvent e)
        {

        }

        public void CtrlBioUSB_OnFingerLeaving(object sender, EventArgs e)
        {

        }

        public void CtrlBioUSB_OnFingerTouching(object sender, EventArgs e)
        {
        }

        #endregion

        #region Membros de IClockedDevice

        /// <summary>
        /// Starts the fingerprint engine over USB. It first makes sure a template cache exists,
        /// which matters after a Disconnect has set fpcHandle to -1. An InitEngine result of 0
        /// marks the device connected and raises ConnectedDevice. Any other result returns false
        /// with no error event. Only an exception records ERROR_CONNECTING and raises
        /// ErrorConnectingDevice.
        /// </summary>
        public override bool ConnectCOM()
        {
            try
            {
                // After Disconnect the handle is -1 and the old cache is freed, so a new empty
                // cache is created. _usersList was also reset, so the two stay aligned from id 0.
                if (fpcHandle == -1)
                    fpcHandle = _zkUSBBioDevice.CreateFPCacheDB();

                if (_zkUSBBioDevice.InitEngine() == 0)
                {
                    _connected = true;
                    this.ConnectedDevice(this, _idDevice);
                }
                else
                {
                    _connected = false;
                }

                return _connected;
            }
            catch
            {
                // Reached only on an exception from the control; a nonzero InitEngine result does
                // not reach this block.
                _lastError = LastError.ERROR_CONNECTING;
                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }
        /// <summary>
        /// Frees the template cache and stops the engine, then resets the connector so a later
        /// ConnectCOM starts clean. On success it clears _connected, sets the handle to -1 and
        /// raises DisconnectedDevice. If the control throws partway through, the remaining resets
        /// are skipped: _connected, fpcHandle and the list may keep their old values, and the error
        /// is reported with ERROR_MEMORYFULL.
        /// </summary>
        public override bool Disconnect()
        {
            try
            {
                // The cache is freed while the engine is still running, before EndEngine.
                _zkUSBBioDevice.FreeFPCacheDB(fpcHandle);
                _zkUSBBioDevice.EndEngine();
                // A new list replaces the old one, since the cache holding the matching templates
                // has just been freed; every template must be sent again through SetEnrollData
                // after reconnecting.
                _usersList = new ArrayList();

                _connected = false;
                // Marks the handle as freed so ConnectCOM knows to create a new cache.
                fpcHandle = -1;
                this.DisconnectedDevice(this, _idDevice);

                return true;
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return false;
            }

        }
        /// <summary>
        /// Stops both a pending capture and a pending enrolment in a single call, so it can be used
        /// whatever the control is doing. An exception from either call reports ERROR_MEMORYFULL
        /// and returns false.
        /// </summary>
        public override bool CancelOperation()
        {
            try
            {
                _zkUSBBioDevice.CancelCapture();
                _zkUSBBioDevice.CancelEnroll();
                return true;
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }
        /// <summary>
        /// Gives the single shared implementation an empty byte array, so callers without raw
        /// template bytes follow the same path as the overload below.
        /// </summary>
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword)
        {
            return PerformSetEnrollData(dwEnrollNumber, dwBackupNumber, dwMachinePrivilege, dwEnrollData, dwPassword, new byte[] { });
        }
        /// <summary>
        /// Same path as the overload above; only the string template dwEnrollData is stored in the
        /// cache.
        /// </summary>
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes)
        {
            return PerformSetEnrollData(dwEnrollNumber, dwBackupNumber, dwMachinePrivilege, dwEnrollData, dwPassword, templateBytes);
        }
        /// <summary>
        /// The throw sends every call into the catch block, so the call always reports
        /// ERROR_MEMORYFULL and returns false; face data never reaches the reader.
        /// </summary>
        public override bool SetFace(int machineNumber, int dwEnrollNumber, int faceIndex, string strFaceData, int length)
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }
        /// <summary>
        /// Removes one stored template, found by enroll number and backup number, from both the
        /// engine cache and the list. A pair with no list entry, or a cache removal that does not
        /// return 1, is turned into an exception. Both cases end in ERROR_DELETE, an error event
        /// and false.
        /// </summary>
        public override bool DeleteEnrollData(int dwEnrollnumber, int dwBackupNumber)
        {
            try
            {
                int ret = -1;
                // Linear lookup in _usersList; the position found is also the template's id in the
                // cache.
                int ix = GetUserIndex(dwEnrollnumber, dwBackupNumber);
                if (ix != -1)
                {
                    // Removes the template stored under that id; only a return of 1 counts as
                    // success in the check below.
                    ret = _zkUSBBioDevice.RemoveRegTemplateFromFPCacheDB(fpcHandle, ix);
                }
                else
                {
                    throw new Exception();
                }

                // On success the list entry is emptied instead of removed. Removing it would shift
                // every later position down by one and break the position-to-id rule. For example,
                // with ids 0, 1 and 2 stored, deleting id 1 leaves three entries, and the next add
                // still goes to id 3, which equals Count.
                if (ret == 1)
                {
                    ((FingerPrints)_usersList[ix]).SetEmpty();
                    return true;
                }
                else
                {
                    throw new Exception();
                }
            }
            catch
            {
                _lastError = LastError.ERROR_DELETE;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }
        /// <summary>
        /// Puts the control into enrolment mode for the next finger. A running enrolment is
        /// cancelled first so BeginEnroll starts a new one. The template is not returned here: it
        /// arrives later through CtrlBioUSB_OnEnroll. An exception reports ERROR_BUSY and returns
        /// false.
        /// </summary>
        public override bool StartEnroll(int userId, int fingerID)
        {
            try
            {
                if (_zkUSBBioDevice.IsRegister)
                {
                    _zkUSBBioDevice.CancelEnroll();
                }

                // After this, captures during enrolment are skipped by CtrlBioUSB_OnCapture
                // because IsRegister is set.
                _zkUSBBioDevice.BeginEnroll();

                return true;
            }
            catch
            {
                _lastError = LastError.ERROR_BUSY;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }

        /// <summary>
        /// Adds one string template to the engine cache under the id _usersList.Count, and on
        /// success appends the matching FingerPrints entry so the position equals that id. Example:
        /// with 3 entries the template goes in as id 3 and the new entry lands at index 3. A non-1
        /// result returns false with no error event; an exception reports ERROR_WRITE.
        /// </summary>
        private bool PerformSetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes)
        {
            try
            {
                // The id is taken from Count before the Add below, so cache and list grow
                // together. There is no check for an existing enroll/backup pair, so the same pair
                // added twice gets two ids, and GetUserIndex returns the first one.
                if (_zkUSBBioDevice.AddRegTemplateStrToFPCacheDB(fpcHandle, _usersList.Count, dwEnrollData) == 1)
                {
                    // Appended only after the cache accepted the template, so a refused template
                    // leaves the list unchanged.
                    _usersList.Add(new FingerPrints(dwEnrollNumber, dwBackupNumber));
                    return true;
                }
                else
                    return false;
            }
            catch
            {
                _lastError = LastError.ERROR_WRITE;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }

        /// <summary>
        /// Returns the position of the first entry whose EnrollNumber and Index both match,
        /// scanning from 0, or -1 when none match or the scan throws. Callers use the position
        /// directly as a cache id.
        /// </summary>
        private int GetUserIndex(int dwEnrollnumber, int index)
        {
            try
            {
                for (int i = 0; i < _usersList.Count; i++)
                {
                    FingerPrints fingerprint = (FingerPrints)_usersList[i];
                    if (dwEnrollnumber == fingerprint.EnrollNumber && index == fingerprint.Index)
                        return i;
                }
            }
            catch { }
            // Reached when no entry matched or the scan raised an exception that the empty catch
            // swallowed.
            return -1;
        }

        /// <summary>
        /// Maps a cache id returned by identification back to an enroll number through the list
        /// position. An id outside the list, such as -1 or Count, throws inside the try and yields
        /// -1.
        /// </summary>
        private int GetEnrollNumber(int index)
        {
            int enrollNumber = -1;
            try
            {
                enrollNumber = ((FingerPrints)_usersList[index]).EnrollNumber;
            }
            catch
            {
                enrollNumber = -1;
            }
            return enrollNumber;
        }

        /// <summary>
        /// Every call ends in the catch: ERROR_CONNECTING is recorded, the error event is raised
        /// and an empty string is returned.
        /// </summary>
        public override string ReadFingerPrint()
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ERROR_CONNECTING;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return string.Empty;
            }
        }
        /// <summary>
        /// Same as ReadFingerPrint but returns a new empty DataTable; callers receive a table with
        /// no columns or rows.
        /// </summary>
        public override DataTable ReadFingerPrintZKUSBv10()
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ERROR_CONNECTING;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return new DataTable();
            }
        }
        /// <summary>
        /// Returns true without calling the reader; the relay and door arguments are not read.
        /// </summary>
        public override bool SwitchRelay(string idDevice, int doorNumber, bool activate)
        {
            try
            {
                return true;
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }
        /// <summary>
        /// Always records ERROR_MEMORYFULL, raises the error event and returns false; the engine is
        /// started only by ConnectCOM.
        /// </summary>
        public override bool InitSDK()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }
        /// <summary>
        /// User details are not sent to this reader: the call records ERROR_MEMORYFULL, raises the
        /// error event and returns false.
        /// </summary>
        public override bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, string startTime, string endTime)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }
        /// <summary>
        /// The variant with access and group arguments records ERROR_MEMORYFULL and raises the
        /// error event the same way, but the caller receives true.
        /// </summary>
        public override bool SetUserInfo(int dwEnrollNumber, string name, string password, int privilege, bool enabled, string RFIDCardnumber, bool hasAccess, string group, string startTime, string endTime)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return true;
            }
        }
        /// <summary>
        /// Always returns the empty table created before the try, after recording ERROR_MEMORYFULL
        /// and raising the error event.
        /// </summary>
        public override DataTable GetUserInfo(int dwEnrollNumber)
        {
            DataTable dt = new DataTable();
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return dt;
            }
        }
        /// <summary>
        /// Same outcome as GetUserInfo: an empty table and one error event.
        /// </summary>
        public override DataTable GetAllUserInfo()
        {
            DataTable dt = new DataTable();
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return dt;
            }
        }
        /// <summary>
        /// The three flags are not read; the result is the same empty table and error event as the
        /// overload above.
        /// </summary>
        public override DataTable GetAllUserInfo(bool getFingerPrint, bool getFaces, bool getPalm)
        {
            DataTable dt = new DataTable();
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return dt;
            }
        }
        /// <summary>
        /// Returns -1 after the usual ERROR_MEMORYFULL error event, whatever dwInfo is.
        /// </summary>
        public override int GetDeviceInfo(int dwInfo)
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return -1;
            }
        }
        /// <summary>
        /// Always an empty string plus an error event.
        /// </summary>
        public override string FirmwareVersion()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return string.Empty;
            }
        }
        /// <summary>
        /// Identification runs through CtrlBioUSB_OnCapture whenever the engine is started; this
        /// call itself only reports ERROR_MEMORYFULL and returns false.
        /// </summary>
        public override bool StartIdentifyMode()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// The enable argument is ignored; the call always reports ERROR_MEMORYFULL and returns
        /// false.
        /// </summary>
        public override bool EnableDevice(bool enable)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// No restart reaches the reader; an error event is raised and false is returned.
        /// </summary>
        public override bool Restart()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// Always reports ERROR_MEMORYFULL and returns false.
        /// </summary>
        public override bool ClearAdministrators()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// The period arguments are not read; the result is an error event and false.
        /// </summary>
        public override bool ClearLog(bool byPeriod, DateTime startDate, DateTime endDate)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// Stored templates are removed only through DeleteEnrollData or Disconnect; this call
        /// reports ERROR_MEMORYFULL and returns false.
        /// </summary>
        public override bool ClearAllData()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// The reader's time is never set; an error event is raised and false is returned.
        /// </summary>
        public override bool SetDeviceTime(int timeZoneGMT)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }

        }
        /// <summary>
        /// The base-class _kspIdDevRelations table is not touched; the call reports
        /// ERROR_MEMORYFULL and returns false.
        /// </summary>
        public override bool RemoveIDFromHashTable(string key)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// This reader connects only through ConnectCOM; the Ethernet path always reports an error
        /// and returns false.
        /// </summary>
        public override bool ConnectEthernet()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }

        /// <summary>
        /// Returns true whatever _connected holds and without calling the control.
        /// </summary>
        public override bool CheckConnection()
        {
            return true;
        }

        /// <summary>
        /// Nothing is returned; the only effect is the ERROR_MEMORYFULL error event.
        /// </summary>
        public override void SetCardNumber(int index, uint cardNumber)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

            }

        }
        /// <summary>
        /// Always ends with an error event and false.
        /// </summary>
        public override bool RefreshData()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// Reports ERROR_MEMORYFULL and returns false on every call.
        /// </summary>
        public override bool ReleaseMovimentsOnBuffer()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// Captures are always delivered through CtrlBioUSB_OnCapture once the engine is started,
        /// so starting and stopping real-time reads just returns true.
        /// </summary>
        public override bool StartRealTimeReads()
        {
            return true;
        }
        public override bool StopRealTimeReads()
        {
            return true;
        }
        /// <summary>
        /// No door is opened; the call reports ERROR_MEMORYFULL and returns false.
        /// </summary>
        public override bool UnlockDoor(int delay, int doorNumber)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }


        /// <summary>
        /// The delay is not read; an error event is raised and false is returned.
        /// </summary>
        public override bool Beep(int delayMS)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }
        /// <summary>
        /// Always an error event and false.
        /// </summary>
        public override bool PlaySound(int index)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Reports ERROR_MEMORYFULL and returns false.
        /// </summary>
        public override bool ClearLCD()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Row, column and text are not read; the result is an error event and false.
        /// </summary>
        public override bool WriteToLCD(int row, int col, string text)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// Returns -1 after the error event, like GetDeviceInfo.
        /// </summary>
        public override int GetDeviceStatus(int dwInfo)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return -1;
            }
        }
        /// <summary>
        /// Always returns an empty DataTable after one ERROR_MEMORYFULL event. GetNewRecords also
        /// calls this from its catch block.
        /// </summary>
        public override DataTable GetGeneralLogData(bool byPeriod, DateTime startDate, DateTime endDate)
        {
            DataTable dt = new DataTable();
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return dt;
            }
        }
        /// <summary>
        /// Always an empty string after the error event.
        /// </summary>
        public override string ProductCode()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return string.Empty;
            }
        }
        /// <summary>
        /// The returned table comes from AccessUtils.GenerateFingerStrTable and no row is added to
        /// it, so the caller gets that table empty, after one error event.
        /// </summary>
        public override DataTable GetEnrollDataStr(int dwEnrollNumber, int dwEMachineNumber, int dwBackupNumber)
        {
            DataTable dt = AccessUtils.AccessUtils.GenerateFingerStrTable();

            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return dt;
            }
        }
        /// <summary>
        /// Reports its own error code, ERROR_CHANGE_TIME_ACCESS_PERIOD_NOT_SUPPORTED, instead of
        /// the ERROR_MEMORYFULL used by most methods here, raises the error event and returns true.
        /// </summary>
        public override bool SetAccessPeriodOfTime(DateTime startTime1, DateTime stopTime1, DateTime startTime2, DateTime stopTime2, DateTime startTime3, DateTime stopTime3)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_CHANGE_TIME_ACCESS_PERIOD_NOT_SUPPORTED;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return true;
            }
        }
        /// <summary>
        /// The time-zone list is not read; the call raises an ERROR_MEMORYFULL event and returns
        /// true.
        /// </summary>
        public override bool SetUserTZ(int enrollNumber, ArrayList timeZoneIds)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return true;
            }
        }
        /// <summary>
        /// Reports ERROR_MEMORYFULL through the event and returns true without changing any user.
        /// </summary>
        public override bool EnableUser(int enrollNumber, bool enable)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return true;
            }
        }
        /// <summary>
        /// Group values are not read; an error event is raised and true is returned.
        /// </summary>
        public override bool SetUserGroup(int enrollNumber, string idGroup, int userGroup)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return true;
            }
        }
        /// <summary>
        /// Reports ERROR_MEMORYFULL and returns true.
        /// </summary>
        public override bool SetGroupTZ(int groupId, ArrayList timeZoneIds)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return true;
            }
        }
        /// <summary>
        /// The week table is not read; an error event is raised and true is returned.
        /// </summary>
        public override bool SetTZInfo(int timeZoneNumber, Hashtable weekTimeZone)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return true;
            }
        }
        /// <summary>
        /// Nothing is stored; the call raises the ERROR_MEMORYFULL event and returns true.
        /// Templates reach the cache only through SetEnrollData.
        /// </summary>
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, int numberOfFingers, byte[] templates, int rfidCustomID, byte[] faceTemplates)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return true;
            }
        }

        /// <summary>
        /// Same behaviour as the overload above; the extra scheduleGroup argument is not read.
        /// </summary>
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, uint RFIDCardnumber, int numberOfFingers, byte[] templates, int rfidCustomID, int scheduleGroup, byte[] faceTemplates)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return true;
            }
        }

        /// <summary>
        /// Returns true at once, without an error event and without storing anything.
        /// </summary>
        public override bool SetCompleteUserInfo(int enrollNumber, string name, int password, bool enabled, int privilege, string RFIDCardnumber, int numberOfFingers, byte[] templates, int cardCustomID, int scheduleGroup, DataTable dtFaces)
        {
            return true;
        }

        /// <summary>
        /// Always ends in the catch, which raises one error event and then calls GetGeneralLogData.
        /// That call raises a second ErrorConnectingDevice event and returns an empty table, so
        /// each call to this method produces two error events and an empty result.
        /// </summary>
        public override DataTable GetNewRecords()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return GetGeneralLogData(false, DateTime.Now, DateTime.Now);
            }
        }

        /// <summary>
        /// The id-taking overload also raises an ERROR_MEMORYFULL event, but returns true.
        /// </summary>
        public override bool Restart(string idDevice)
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return true;
            }

        }

        /// <summary>
        /// No door is opened; an error event is raised and true is returned.
        /// </summary>
        public override bool UnlockDoor(string idDevice, int delay, int doorNumber, bool manualClosing)
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return true;
            }
        }

        /// <summary>
        /// Cards are not read by this reader; the call reports ERROR_MEMORYFULL and returns false.
        /// </summary>
        public override bool ReadCard()
        {

            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// None of the day or holiday values are read; the call raises an error event and returns
        /// true.
        /// </summary>
        public override bool SetTimeZone(string idTimeZone, int Sun1, int Sun2, int Sun3, int Mon1, int Mon2, int Mon3, int Tue1, int Tue2, int Tue3, int Wed1, int Wed2, int Wed3, int Thu1, int Thu2, int Thu3, int Fri1, int Fri2, int Fri3, int Sat1, int Sat2, int Sat3, int Hol1Time1, int Hol1Time2, int Hol1Time3, int Hol2Time1, int Hol2Time2, int Hol2Time3, int Hol3Time1, int Hol3Time2, int Hol3Time3)
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ERROR_MEMORYFULL;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }

        }

        /// <summary>
        /// Reports ERROR_MEMORYFULL and returns true without storing an authorisation.
        /// </summary>
        public override bool SetUserAuthorize(string idEmployee, string idTimeZone, int AuthorizeDoorId)
        {
            try
            {
                throw new Exception();
            }
            catch (Exception)
            {
                _lastError = LastError.ERROR_MEMORYFULL;
                _lastErrorString = GetStringFromLastError();
                ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Unlike the two shorter SetEnrollData overloads, this one never reaches
        /// PerformSetEnrollData; it records ERROR_CONNECTING, raises the error event and returns
        /// false, so nothing is added to the cache.
        /// </summary>
        public override bool SetEnrollData(int dwEnrollNumber, int dwBackupNumber, int dwMachinePrivilege, string dwEnrollData, int dwPassword, byte[] templateBytes, int versionFingerPrint)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_CONNECTING;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }

        /// <summary>
        /// Always an empty string after the error event.
        /// </summary>
        public override string ReadTag()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return "";
            }
        }

        /// <summary>
        /// The tag number is not read; the result is an error event and false.
        /// </summary>
        public override bool WriteTag(string tagNumber)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return false;
            }
        }

        /// <summary>
        /// Returns null rather than template bytes, after the error event; enrolment on this reader
        /// goes through StartEnroll and CtrlBioUSB_OnEnroll.
        /// </summary>
        public override byte[] StartEnrollWithReturn(int userId, int fingerID)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return null;
            }
        }

        /// <summary>
        /// Always an empty string after the ERROR_MEMORYFULL event.
        /// </summary>
        public override string ReadCardWithReturn()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return "";
            }
        }

        /// <summary>
        /// Returns an empty string after the error event.
        /// </summary>
        public override string ReadSystemInfo()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return "";
            }
        }

        /// <summary>
        /// Returns an empty string after the error event.
        /// </summary>
        public override string ReadConfig()
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return "";
            }
        }
        /// <summary>
        /// None of the network settings are applied; the call raises an error event and returns
        /// true.
        /// </summary>
        public override bool SetConfigurations(bool dhcp, bool useServer, bool syncTime, string ipAddress, string gateway, string subnetMask, string serverIP, string port)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));

                return true;
            }
        }
        /// <summary>
        /// Reports ERROR_MEMORYFULL through the event and returns true.
        /// </summary>
        public override bool setInbioMultiCard(string index, string doorId, string group1, string group2, string group3, string group4, string group5)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }
        /// <summary>
        /// Same as setInbioMultiCard: an error event and true.
        /// </summary>
        public override bool deleteInbioMultiCard(string index, string group)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return true;
            }
        }

        /// <summary>
        /// Palm templates are not stored; an error event is raised and false is returned.
        /// </summary>
        public override bool SetPalm(int machineNumber, int dwEnrollNumber, int index, string template)
        {
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// strResult is assigned first because an out parameter must be set on every path,
        /// including the catch, which returns false after the error event.
        /// </summary>
        public override bool InbioData(int type, string tableName, string data, string filter, string options, out string strResult)
        {
            strResult = "";
            try
            {
                throw new Exception();
            }
            catch
            {
                _lastError = LastError.ERROR_MEMORYFULL;

                _lastErrorString = GetStringFromLastError();

                this.ErrorConnectingDevice(this, new DeviceConnErrorEventArgs(_idDevice, _name, _ip, DateTime.Now, _lastErrorString));
                return false;
            }
        }

        /// <summary>
        /// This and the methods below return fixed values (true, or an empty string for ScreenShot)
        /// without calling the reader and without any error event.
        /// </summary>
        public override bool SendInbioInformation()
        {
            return true;
        }


        public override string ScreenShot(string path)
        {
            return "";
        }

        public override bool SendTextLedPanel(int window, string text, string color, int font)
        {
            return true;
        }

        public override bool SendStaticTextLedPanel(int window, string text, string color, int font, int width, int height)
        {
            return true;
        }

        public override bool SendPictureLedPanel(int window, int width, int height, string picture)
        {
            return true;
        }

        public override bool SupremaRemoveDoor()
        {
            return true;
        }
        public override bool SupremaAddDoor(string doorName, int timeout, int relay, int doorPort, int doorSwitchType)
        {
            return true;
        }
        public override bool SupremaAuthConfig(string authMode, bool useServerMatching, bool useFullAccess, int authTimeout)
        {
            return true;
        }

        public override bool SupremSystemConfig(int timezone, bool syncTime, bool useInterphone, bool keyEncrypted, bool useJobCode, bool useAlphanumericID, int cameraFrequency, bool secureTamper)
        {
            return true;
        }

        public override bool ClearCountPeople()
        {
            return true;
        }
        #endregion
    }
}
