// Stand-in for the vision devices' SDK (no registry serves it): a small working replacement with
// only the members that Alarm calls. It talks to a device (stubs/VisionDevice stands in for one)
// over TCP, one line a request and one a reply: a command word and tab-separated fields, "OK" and
// the values or "ERR" and a message back; files and images travel as base64. This file holds the
// results, the afterwards and the data types.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace VisionSDK
{
    #region ————结果与回调————
    public class OperationResult
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
    }

    public class OperationResult<T> : OperationResult
    {
        public T Value { get; set; }
    }

    public class VisionOperation
    {
        public string Name { get; set; }
        public OperationResult Result { get; set; }
    }

    public class VisionEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class VisionEventOperationArgs : VisionEventArgs
    {
        public VisionOperation Operation { get; set; }
    }

    /// <summary>
    /// What to do after an operation without a value: only its success action, if any.
    /// </summary>
    public class Afterward
    {
        private Action Success;

        public static Afterward IfSuccess(Action action) { return new Afterward { Success = action }; }
        public static Afterward<T> IfSuccess<T>(Action<T> action) { return new Afterward<T> { Success = action }; }
        public static Afterward DoNothing() { return new Afterward(); }
        public static Afterward<T> IfSuccessIfFailure<T>(Action<T> success, Action<OperationResult<T>> failure) { return new Afterward<T> { Success = success, Failure = failure }; }

        internal void Done(OperationResult result)
        {
            if (result.IsSuccess) Success?.Invoke();
        }
    }

    /// <summary>
    /// What to do after an operation with a value: the success action gets the value, the
    /// failure action the whole result.
    /// </summary>
    public class Afterward<T>
    {
        internal Action<T> Success;
        internal Action<OperationResult<T>> Failure;

        internal void Done(OperationResult<T> result)
        {
            if (result.IsSuccess) Success?.Invoke(result.Value);
            else Failure?.Invoke(result);
        }
    }
    #endregion

    #region ————数据类型————
    public class VisionDeviceConnectionDetails
    {
        internal string IpAddress;
        internal int Port;
        internal int TimeoutMs;

        public static VisionDeviceConnectionDetails CreateForNetworkConnection(string ip, int port, int timeoutMs)
        {
            return new VisionDeviceConnectionDetails { IpAddress = ip, Port = port, TimeoutMs = timeoutMs };
        }
    }

    public class VisionDeviceInfo
    {
        public string IpAddress { get; set; }
        public int SdkPort { get; set; }
        public string DeviceName { get; set; }
        public string Comment { get; set; }
        public string Model { get; set; }
        public string Version { get; set; }
        public string SerialNumber { get; set; }
        public int LicenseLevel { get; set; }
        public int Port { get; set; }
        public string IpMask { get; set; }
    }

    public class VisionFile
    {
        /// <summary>
        /// The name as it is in the device's programs folder.
        /// </summary>
        public static VisionFilePath CreatePathRelativeToProgramsFolder(string name) { return new VisionFilePath { Path = name }; }
    }

    public class VisionFilePath : VisionFile
    {
        public string Path { get; set; }
    }

    public class VisionFileData
    {
        public string FileName { get; set; }
        public bool Loaded { get; set; }
    }

    public class VisionPortPath
    {
        public string Path { get; set; }
    }

    /// <summary>
    /// An image as the device sends it: PNG bytes.
    /// </summary>
    public class VisionImage
    {
        private readonly byte[] Png;

        internal VisionImage(byte[] png) { Png = png; }

        public Bitmap AsBitmap() { return new Bitmap(new MemoryStream(Png)); }
    }

    public class VisionMultipleDataRequest
    {
        public List<VisionPortPath> Images { get; } = new List<VisionPortPath>();
        public List<VisionPortPath> Reals { get; } = new List<VisionPortPath>();
        public List<VisionPortPath> Integers { get; } = new List<VisionPortPath>();
    }

    /// <summary>
    /// Indexed by the request's own port path objects.
    /// </summary>
    public class VisionMultipleData
    {
        public Dictionary<VisionPortPath, VisionImage> Images { get; } = new Dictionary<VisionPortPath, VisionImage>();
        public Dictionary<VisionPortPath, double> Reals { get; } = new Dictionary<VisionPortPath, double>();
        public Dictionary<VisionPortPath, int> Integers { get; } = new Dictionary<VisionPortPath, int>();
    }
    #endregion
}
