/*
 * xUnit tests for ZkUSB_Connector, the DeviceConnection subclass, driven through the AxZKFPEngX
 * engine. Each test builds a connector and records every event it raises in a list. It then
 * connects, loads templates, presses fingers with AxZKFPEngX.PlaceFinger, and asserts on the
 * recorded events and return values. xUnit creates a new instance per test, so the lists start
 * empty. Dispose disconnects the connector so it no longer reacts to presses made by later tests
 * through the shared static sensor, as the Disconnect test checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using AxZKFPEngXControl;
using DeviceConnections;
using Xunit;

namespace ZkUSB_DeviceConnector.Tests
{
    // One class, so the tests that press the shared stand-in sensor never run in parallel.
    public class ZkUSB_ConnectorTests : IDisposable
    {
        private readonly ZkUSB_Connector _connector;
        private readonly List<string> _connected = new List<string>();
        private readonly List<string> _disconnected = new List<string>();
        private readonly List<DeviceConnErrorEventArgs> _errors = new List<DeviceConnErrorEventArgs>();
        private readonly List<DeviceConnVerifyEventArgs> _verified = new List<DeviceConnVerifyEventArgs>();
        private readonly List<DeviceConnNotVerifyEventArgs> _notVerified = new List<DeviceConnNotVerifyEventArgs>();
        private readonly List<FingerEventArgs> _fingers = new List<FingerEventArgs>();
        private readonly List<EnrollFingerEventArgs> _enrolled = new List<EnrollFingerEventArgs>();

        public ZkUSB_ConnectorTests()
        {
            // Of these arguments, the tests check only the id "7", as the value carried by the
            // connect, disconnect and not-verified events.
            _connector = new ZkUSB_Connector("7", "Leitor", "Entrada", 0, "", 0, true, 1, true, true,
                                             false, false, false, false, 0, false, 0, 0, 0, false, false, 0, true);
            _connector.OnConnectedDevice += (sender, idDevice) => _connected.Add(idDevice);
            _connector.OnDisconnectedDevice += (sender, idDevice) => _disconnected.Add(idDevice);
            _connector.OnErrorConnectingDevice += (sender, e) => _errors.Add(e);
            _connector.OnUserVerify += (sender, e) => _verified.Add(e);
            _connector.OnUserNotVerify += (sender, e) => _notVerified.Add(e);
            _connector.OnFingerOnDevice += (sender, e) => _fingers.Add(e);
            _connector.OnEnrollFingerDevice += (sender, e) => _enrolled.Add(e);
        }

        public void Dispose()
        {
            _connector.Disconnect();
        }

        private void ConnectWithUsers()
        {
            // Loads user 1 with "dedo-1" through the plain SetEnrollData and user 2 with "dedo-2"
            // through the overload with bytes, so both overloads feed the same identification.
            // Templates are plain strings because the engine matches them by equality.
            Assert.True(_connector.ConnectCOM());
            Assert.True(_connector.SetEnrollData(1, 0, 0, "dedo-1", 0));
            Assert.True(_connector.SetEnrollData(2, 0, 0, "dedo-2", 0, new byte[] { 2 }));
        }

        private void PressThreeTimes(string template)
        {
            // Three presses is the fixed count after which the engine ends an enrolment.
            for (int i = 0; i < 3; i++)
                AxZKFPEngX.PlaceFinger(template, 50);
        }

        [Fact]
        public void Create_IsZkUsbFingerprintCounterWithItsCache()
        {
            Assert.Equal(TimeTrackDevicesType.ZKUSB, _connector.TimeTrackDeviceType);
            Assert.Equal(DevicesType.fingerprintcounter, _connector.DeviceType);
            // Runs before any ConnectCOM, showing that loading a template does not need a
            // connection.
            Assert.True(_connector.SetEnrollData(1, 0, 0, "dedo-1", 0));
        }

        [Fact]
        public void ConnectCOM_StartsTheEngineAndRaisesConnected()
        {
            Assert.True(_connector.ConnectCOM());
            Assert.Equal(new[] { "7" }, _connected);
        }

        [Fact]
        public void Disconnect_RaisesDisconnectedAndLaterPressesReachNobody()
        {
            ConnectWithUsers();

            Assert.True(_connector.Disconnect());
            // The press goes to every engine still registered on the shared sensor; expecting no
            // event shows that Disconnect took this connector's engine off it.
            AxZKFPEngX.PlaceFinger("dedo-1", 50);

            Assert.Equal(new[] { "7" }, _disconnected);
            Assert.Empty(_fingers);
            Assert.Empty(_verified);
            Assert.Empty(_notVerified);
        }

        [Fact]
        public void SetEnrollData_LoadsUsersAndRefusesAnEmptyTemplate()
        {
            ConnectWithUsers();

            // An empty template is refused and not cached, so the next press identifies only user
            // 1.
            Assert.False(_connector.SetEnrollData(3, 0, 0, "", 0));
            AxZKFPEngX.PlaceFinger("dedo-1", 50);

            Assert.Equal(1, Assert.Single(_verified).EnrollNumber);
        }

        [Fact]
        public void Capture_IdentifiesLoadedFingersOnly()
        {
            ConnectWithUsers();

            AxZKFPEngX.PlaceFinger("dedo-2", 50);
            // An unknown template matches no cached entry, so this press gives a not-verified
            // event instead of a verified one.
            AxZKFPEngX.PlaceFinger("desconhecido", 50);

            DeviceConnVerifyEventArgs verified = Assert.Single(_verified);
            Assert.Equal(2, verified.EnrollNumber);
            Assert.Equal((int)DeviceConnection.DBFingerVeinsFaceVerify.Fingerprint, verified.VerifyMode);
            Assert.Equal("7", Assert.Single(_notVerified).IdDevice);
        }

        [Fact]
        public void StartEnroll_ThreePressesEnrolAndIdentifyNobody()
        {
            ConnectWithUsers();

            // The first enrolment gets three equal "dedo-1" presses, so it succeeds with error 0
            // and that template. The second gets "dedo-1", "dedo-2" and "dedo-3", which differ, so
            // it fails with error 4 and the inconsistent-prints message. None of the six presses
            // may be identified while enrolling.
            Assert.True(_connector.StartEnroll(3, 0));
            PressThreeTimes("dedo-1");
            Assert.True(_connector.StartEnroll(3, 0));
            AxZKFPEngX.PlaceFinger("dedo-1", 50);
            AxZKFPEngX.PlaceFinger("dedo-2", 50);
            AxZKFPEngX.PlaceFinger("dedo-3", 50);

            Assert.Empty(_verified);
            Assert.Empty(_notVerified);
            Assert.Equal(2, _enrolled.Count);
            Assert.Equal("Impress\u00E3o digital adicionada com sucesso!", _enrolled[0].Message);
            Assert.Equal(0, _enrolled[0].Error);
            Assert.Equal("dedo-1", _enrolled[0].Template);
            Assert.Equal("Impress\u00F5es digitais incoerentes!", _enrolled[1].Message);
            Assert.Equal(4, _enrolled[1].Error);
        }

        [Fact]
        public void FeatureInfo_EveryPressGivesItsQuality()
        {
            _connector.ConnectCOM();

            // Each press reports its quality through OnFingerOnDevice in the order pressed, here
            // 35 then 90.
            AxZKFPEngX.PlaceFinger("dedo-1", 35);
            AxZKFPEngX.PlaceFinger("dedo-1", 90);

            Assert.Equal(new[] { 35, 90 }, _fingers.Select(f => f.Quality));
        }

        [Fact]
        public void DeleteEnrollData_ForgetsThatFingerOnly()
        {
            ConnectWithUsers();

            Assert.True(_connector.DeleteEnrollData(1, 0));
            // Deleting a user that was never loaded fails and raises the single error event, whose
            // text is the base class's ERROR_DELETE message. Afterwards "dedo-1" is not verified,
            // while "dedo-2" still is.
            Assert.False(_connector.DeleteEnrollData(9, 0));
            AxZKFPEngX.PlaceFinger("dedo-1", 50);
            AxZKFPEngX.PlaceFinger("dedo-2", 50);

            Assert.Single(_notVerified);
            Assert.Equal(2, Assert.Single(_verified).EnrollNumber);
            Assert.Equal("Erro ao apagar os dados do equipamento.", Assert.Single(_errors).ErrorMessage);
        }

        [Fact]
        public void CancelOperation_NextPressIdentifiesInsteadOfEnrolling()
        {
            ConnectWithUsers();
            _connector.StartEnroll(3, 0);
            // This press falls inside the enrolment and is not identified. After CancelOperation,
            // all three "dedo-2" presses are identified and none completes an enrolment.
            AxZKFPEngX.PlaceFinger("dedo-1", 50);

            Assert.True(_connector.CancelOperation());
            PressThreeTimes("dedo-2");

            Assert.Empty(_enrolled);
            Assert.Equal(3, _verified.Count);
        }

        [Fact]
        public void UnsupportedCalls_RaiseTheErrorAndReturnTheirFallback()
        {
            // Called without ConnectCOM, each call raises one error event: in order, the
            // ERROR_CONNECTING and ERROR_MEMORYFULL texts of GetStringFromLastError. They return
            // an empty string and an empty table whose five columns carry SetEnrollData's
            // parameter names.
            Assert.Equal("", _connector.ReadFingerPrint());
            DataTable table = _connector.GetEnrollDataStr(1, 1, 0);

            Assert.Equal(new[] { "Erro de liga\u00E7\u00E3o ao equipamento.", "Mem\u00F3ria do equipamento cheia." },
                         _errors.Select(e => e.ErrorMessage));
            Assert.Equal(0, table.Rows.Count);
            Assert.Equal(new[] { "dwEnrollNumber", "dwBackupNumber", "dwMachinePrivilege", "dwEnrollData", "dwPassword" },
                         table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }
    }
}
