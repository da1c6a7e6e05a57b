/*
 * Event argument classes raised by the device connector, all built on DeviceConnEventArgs, which
 * carries the device id, name and IP. Each subclass adds the data for one kind of event: a
 * connection error, a failed verification, a successful verification, a finger's quality or an
 * enrolment step. Every property is get-only and set in a constructor, so an instance does not
 * change after it is raised. Handlers can read the base fields from any of them.
 */
using System;

namespace DeviceConnections
{
    public class DeviceConnEventArgs : EventArgs
    {
        public DeviceConnEventArgs(string idDevice, string name, string ip)
        {
            IdDevice = idDevice;
            Name = name;
            Ip = ip;
        }

        public string IdDevice { get; }
        public string Name { get; }
        public string Ip { get; }
    }

    /// <summary>
    /// Adds the time of the failure and its message text to the device identity.
    /// </summary>
    public class DeviceConnErrorEventArgs : DeviceConnEventArgs
    {
        public DeviceConnErrorEventArgs(string idDevice, string name, string ip, DateTime date, string errorMessage)
            : base(idDevice, name, ip)
        {
            Date = date;
            ErrorMessage = errorMessage;
        }

        public DateTime Date { get; }
        public string ErrorMessage { get; }
    }

    /// <summary>
    /// A failed verification carries only its time, with no user number.
    /// </summary>
    public class DeviceConnNotVerifyEventArgs : DeviceConnEventArgs
    {
        public DeviceConnNotVerifyEventArgs(string idDevice, string name, string ip, DateTime date)
            : base(idDevice, name, ip)
        {
            Date = date;
        }

        public DateTime Date { get; }
    }

    /// <summary>
    /// The constructor takes the user number as dwEnrollNumber and exposes it as EnrollNumber. The
    /// other values are stored as given, without checks.
    /// </summary>
    public class DeviceConnVerifyEventArgs : DeviceConnEventArgs
    {
        public DeviceConnVerifyEventArgs(string idDevice, string name, string ip, int dwEnrollNumber, int verifyMode, DateTime date, int inOutMode,
                                         string serialNumber, string workCode, int doorNumber, int versionFinger)
            : base(idDevice, name, ip)
        {
            EnrollNumber = dwEnrollNumber;
            VerifyMode = verifyMode;
            Date = date;
            InOutMode = inOutMode;
            SerialNumber = serialNumber;
            WorkCode = workCode;
            DoorNumber = doorNumber;
            VersionFinger = versionFinger;
        }

        public int EnrollNumber { get; }
        public int VerifyMode { get; }
        public DateTime Date { get; }
        public int InOutMode { get; }
        public string SerialNumber { get; }
        public string WorkCode { get; }
        public int DoorNumber { get; }
        public int VersionFinger { get; }
    }

    /// <summary>
    /// Carries the quality reading for a finger placed on the sensor.
    /// </summary>
    public class FingerEventArgs : DeviceConnEventArgs
    {
        public FingerEventArgs(string idDevice, string name, string ip, int quality)
            : base(idDevice, name, ip)
        {
            Quality = quality;
        }

        public int Quality { get; }
    }

    /// <summary>
    /// Reports one enrolment step, with a message, an error code and the template string.
    /// TemplateLength is stored as passed and is not checked against Template.
    /// </summary>
    public class EnrollFingerEventArgs : DeviceConnEventArgs
    {
        public EnrollFingerEventArgs(string idDevice, string name, string ip, int dwEnrollNumber, int fingerIndex, int templateLength, string message,
                                     DateTime date, int error, string template)
            : base(idDevice, name, ip)
        {
            EnrollNumber = dwEnrollNumber;
            FingerIndex = fingerIndex;
            TemplateLength = templateLength;
            Message = message;
            Date = date;
            Error = error;
            Template = template;
        }

        public int EnrollNumber { get; }
        public int FingerIndex { get; }
        public int TemplateLength { get; }
        public string Message { get; }
        public DateTime Date { get; }
        public int Error { get; }
        public string Template { get; }
    }
}
