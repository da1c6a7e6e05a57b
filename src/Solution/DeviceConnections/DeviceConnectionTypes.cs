/*
 * Enums the connector code names: one device kind, one device type and six error kinds.
 */
namespace DeviceConnections
{
    public enum TimeTrackDevicesType
    {
        ZKUSB
    }

    public enum DevicesType
    {
        fingerprintcounter
    }

    public enum LastError
    {
        ERROR_CONNECTING,
        ERROR_MEMORYFULL,
        ERROR_DELETE,
        ERROR_BUSY,
        ERROR_WRITE,
        ERROR_CHANGE_TIME_ACCESS_PERIOD_NOT_SUPPORTED
    }
}
