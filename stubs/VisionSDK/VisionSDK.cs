// Stand-in for the vision devices' SDK (no registry serves it): compile-only shell until the
// vision issues fill it in. Members that talk to a device throw NotImplementedException.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VisionSDK
{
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

    public class Afterward
    {
        public static Afterward IfSuccess(Action action) { throw new NotImplementedException(); }
        public static Afterward<T> IfSuccess<T>(Action<T> action) { throw new NotImplementedException(); }
        public static Afterward DoNothing() { throw new NotImplementedException(); }
        public static Afterward<T> IfSuccessIfFailure<T>(Action<T> success, Action<OperationResult<T>> failure) { throw new NotImplementedException(); }
    }

    public class Afterward<T>
    {
    }

    public class VisionOperationsScheduler
    {
        public event EventHandler<VisionEventOperationArgs> DidExecuteOperation;
    }

    public class VisionEventListener
    {
        public event EventHandler<VisionEventArgs> DidGoOnline;
        public event EventHandler<VisionEventArgs> DidGoOffline;
        public event EventHandler<VisionEventArgs> DidAcquiredAnImage;
    }

    public class VisionDeviceConnection
    {
        public event EventHandler<VisionEventArgs> WillTryToConnectHandler;
        public event EventHandler<VisionEventArgs> DidConnectHandler;
        public event EventHandler<VisionEventArgs> DidDisconnectHandler;
        public event EventHandler<VisionEventArgs> DidFailToConnectHandler;
    }

    public class VisionDeviceConnectionDetails
    {
        public static VisionDeviceConnectionDetails CreateForNetworkConnection(string ip, int port, int timeoutMs) { throw new NotImplementedException(); }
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
        public static VisionFilePath CreatePathRelativeToProgramsFolder(string name) { throw new NotImplementedException(); }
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

    public class VisionImage
    {
        public Bitmap AsBitmap() { throw new NotImplementedException(); }
    }

    public class VisionMultipleDataRequest
    {
        public List<VisionPortPath> Images { get; } = new List<VisionPortPath>();
        public List<VisionPortPath> Reals { get; } = new List<VisionPortPath>();
        public List<VisionPortPath> Integers { get; } = new List<VisionPortPath>();
    }

    public class VisionMultipleData
    {
        public Dictionary<VisionPortPath, VisionImage> Images { get; } = new Dictionary<VisionPortPath, VisionImage>();
        public Dictionary<VisionPortPath, double> Reals { get; } = new Dictionary<VisionPortPath, double>();
        public Dictionary<VisionPortPath, int> Integers { get; } = new Dictionary<VisionPortPath, int>();
    }

    public class VisionDevice
    {
        public VisionOperationsScheduler OperationsSchedulerAsync { get; } = new VisionOperationsScheduler();
        public VisionOperationsScheduler OperationsSchedulerSync { get; } = new VisionOperationsScheduler();
        public VisionEventListener EventListener { get; } = new VisionEventListener();
        public VisionDeviceConnection DeviceConnection { get; private set; } = new VisionDeviceConnection();
        public bool IsConnected { get { throw new NotImplementedException(); } }

        public static VisionDevice Create() { return new VisionDevice(); }
        public void SetupConnection(VisionDeviceConnectionDetails details) { throw new NotImplementedException(); }
        public void Connect() { throw new NotImplementedException(); }
        public void Disconnect() { throw new NotImplementedException(); }
        public void GetOnlineState(Afterward<bool> afterward) { throw new NotImplementedException(); }
        public void SetOnline(bool online, Afterward afterward) { throw new NotImplementedException(); }
        public void Trigger(Afterward afterward) { throw new NotImplementedException(); }
        public void SetRealPortValue(VisionPortPath port, double value, Afterward afterward) { throw new NotImplementedException(); }
        public void SetIntegerPortValue(VisionPortPath port, int value, Afterward afterward) { throw new NotImplementedException(); }
        public void GetRealPortValue(VisionPortPath port, Afterward<double> afterward) { throw new NotImplementedException(); }
        public void GetIntegerPortValue(VisionPortPath port, Afterward<int> afterward) { throw new NotImplementedException(); }
        public void GetMultipleDataPortValue(VisionMultipleDataRequest request, Afterward<VisionMultipleData> afterward) { throw new NotImplementedException(); }
        public void GetProgramsFiles(Afterward<List<VisionFileData>> afterward) { throw new NotImplementedException(); }
        public void LoadFile(VisionFilePath file, Action<OperationResult> done) { throw new NotImplementedException(); }
        public void UnloadFile(VisionFilePath file, Action<OperationResult> done) { throw new NotImplementedException(); }
        public void CopyFileFromVisionDevice(string localPath, VisionFile file, Afterward afterward) { throw new NotImplementedException(); }
        public void CopyFileToVisionDevice(string localPath, VisionFile file, Afterward afterward) { throw new NotImplementedException(); }
    }
}

namespace VisionSDK.Discovery
{
    public class VisionDevicesDiscovery
    {
        public void DiscoverDevices(Afterward<List<VisionDeviceInfo>> afterward) { throw new NotImplementedException(); }
    }
}
