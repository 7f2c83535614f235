/*
 * Sends default HttpClient traffic through a local proxy, prints Socket_wrapper's public IP, runs
 * reboot.bat, then closes a loopback socket.
 */
#:project src/Zy_Oray_Unit.csproj
using System.Net;
using System.Net.Sockets;
using Zy_Oray_Unit;

HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:8118");
Console.WriteLine("public ip: " + Socket_wrapper.getPublicIp());
Socket_wrapper.RunBat("reboot.bat");
Console.WriteLine("reboot.bat has exited");
Socket socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
// Connect throws unless something is listening on loopback port 8118.
socket.Connect(IPAddress.Loopback, 8118);
Socket_wrapper.SafeClose(socket);
Console.WriteLine("socket closed: " + socket.SafeHandle.IsClosed);
