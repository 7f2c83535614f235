/*
 * Groups three static helpers: one launches a batch file and waits for it, one reads the public IP
 * from a web service's reply, and one shuts down and closes a socket while swallowing errors.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Newtonsoft.Json;
using System.Diagnostics;

namespace Zy_Oray_Unit
{
    public enum ActionEnum
    {
        createdesk, boradcast,createfile
    }

    public class Socket_wrapper
    {
        public static void RunBat(string batPath)
        {
            Process p = new Process();
            p.StartInfo.WorkingDirectory = "D:\\ZyPos\\Oray";
            p.StartInfo.FileName = "reboot.bat";
            p.StartInfo.CreateNoWindow = true;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
            p.Start();
            // Blocks the caller until the batch process exits, so Dispose runs only after it
            // finishes.
            p.WaitForExit();
            p.Dispose();
        }

        public static  string  getPublicIp()
        {
            string API = "http://pv.sohu.com/cityjson?ie=utf-8";
            string ipHtml = NetworkHelper.get(API);
            // The reply is a script assignment; removing that prefix and every semicolon leaves a
            // JSON object that deserializes into string pairs.
            Dictionary<string, string> ip =
                JsonConvert.DeserializeObject<Dictionary<string, string>>(
                ipHtml.Replace("var returnCitySN =", "").Replace(";", ""));
            return ip["cip"];
        }
        public static void SafeClose(Socket socket)
        {
            if (socket == null)
            {
                return;
            }
            // An unconnected socket is only closed.
            if (!socket.Connected)
            {
                socket.Close();
                return;
            }
            try
            {
                // Ends sending and receiving before Close; a failure here is ignored so Close is
                // still attempted.
                socket.Shutdown(SocketShutdown.Both);
            }
            catch (Exception e)
            {
            }

            try
            {
                socket.Close();
            }
            catch (Exception e)
            {
            }

        }

    }
}
