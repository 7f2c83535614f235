/*
 * xUnit tests for Socket_wrapper covering closing sockets (connected, null, never connected),
 * reading the IP through a proxy started by a Python script, and running a batch file.
 */
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using Xunit;
using Zy_Oray_Unit;

public class Socket_wrapperTests
{
    [Fact]
    public void SafeCloseClosesConnectedSocketAndIgnoresNull()
    {
        // Port 0 lets the system choose a free port, which LocalEndpoint then reports.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        Socket socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
        socket.Connect(listener.LocalEndpoint);
        Socket_wrapper.SafeClose(socket);
        Assert.True(socket.SafeHandle.IsClosed);
        // Null must be accepted; any exception fails the test.
        Socket_wrapper.SafeClose(null);
        socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
        Socket_wrapper.SafeClose(socket);
        Assert.True(socket.SafeHandle.IsClosed);
        listener.Stop();
    }

    [Fact]
    public void GetPublicIpReturnsCipFromCityjson()
    {
        ProcessStartInfo info = new ProcessStartInfo("python3", "cityjson.py 0");
        info.RedirectStandardOutput = true;
        Process stub = Process.Start(info);
        try
        {
            // The script's first stdout line is its port; ReadLine waits until it arrives.
            HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + stub.StandardOutput.ReadLine());
            Assert.Equal("127.0.0.1", Socket_wrapper.getPublicIp());
        }
        finally
        {
            stub.Kill();
        }
    }

    [Fact]
    public void RunBatRunsRebootBatInItsFolder()
    {
        Directory.CreateDirectory("D:\\ZyPos\\Oray");
        // Delete does nothing on a missing file, so the check sees only a log written by this run.
        File.Delete("D:\\ZyPos\\Oray/reboot.log");
        Socket_wrapper.RunBat("any.bat");
        Assert.True(File.Exists("D:\\ZyPos\\Oray/reboot.log"));
    }
}
