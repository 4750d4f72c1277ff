/*
 * Static helpers that report facts about the server process and the current web request: host name
 * and address, client IP, the MAC address of the first active non-loopback adapter, and process,
 * thread and app-domain identifiers. The private constructor prevents instances. The process,
 * thread and app-domain properties swallow any exception and return an empty string, while
 * HostName, ServerIP and MacAddress let exceptions propagate.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Web;

namespace QUADADEX.Utility.Net
{
    /// <summary>
    /// 网络操作类
    /// </summary>
    public class NetWork
    {
        private NetWork()
        { }

        //获得PID
        private static  string GetCurrentProcessId()
        {
            return System.Diagnostics.Process.GetCurrentProcess().Id.ToString();
        }

        //获得进程名
        private static string GetProcessName()
        {
            return System.Diagnostics.Process.GetCurrentProcess().ProcessName;
        }

        //获取线程ID
        private static string GetCurrentThreadId()

        {
            return System.Threading.Thread.CurrentThread.ManagedThreadId.ToString();
        }

        #region 服务器参数
        /// <summary>
        /// 获取主机名
        /// </summary>
        public static string HostName
        {
            get
            {
                return System.Net.Dns.GetHostName();
            }
        }

        /// <summary>
        /// 获取服务端IP
        /// </summary>
        public static string ServerIP
        {
            get
            {
                // Takes whichever address DNS lists first for the local host name, which may be an
                // IPv6 or an IPv4 address.
                return Dns.GetHostAddresses(Dns.GetHostName())[0].ToString();
            }
        }
        #endregion

        #region 取得浏览者信息

        #region 客户端IP
        /// <summary>
        /// 取得浏览者IP
        /// </summary>
        public static string GetClientIP()
        {

            // Unlike Fetch.UserIp, the forwarded header is returned without validation, so it may
            // hold a comma-separated chain of addresses. REMOTE_ADDR, and then UserHostAddress,
            // are used only when the value before them is null or empty.
            string Ip = HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];
            if (Ip == null || Ip == string.Empty)
                Ip = HttpContext.Current.Request.ServerVariables["REMOTE_ADDR"];
            if (Ip == null || Ip == string.Empty)
                Ip = HttpContext.Current.Request.UserHostAddress;
            return Ip;
        }
        #endregion

        #region 客户机MAC地址
        /// <summary>
        /// 客户机MAC地址
        /// </summary>
        public static string MacAddress
        {
            get
            {
                // Enumerates the adapters of the machine running this code. An empty result means
                // no adapter other than loopback is up.
                string macAddr = "";
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // 第一块已启用的网卡（回环接口没有MAC地址）
                    if (ni.OperationalStatus == OperationalStatus.Up && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    {
                        // PhysicalAddress.ToString gives hex digits without separators, for
                        // example 001A2B3C4D5E.
                        macAddr = ni.GetPhysicalAddress().ToString();
                        break;
                    }
                }
                return macAddr;
            }
        }
        #endregion
        #endregion


        /// <summary>
        /// 主机名
        /// </summary>
        public static string MachineName
        {
            get { return System.Environment.MachineName; }
        }


        /// <summary>
        /// 获取应用程序域名
        /// </summary>
        public static string AppDomainName
        {
            get
            {
                string appDomainName = string.Empty;
                try
                {
                    // Any failure leaves the empty string, so callers always get a string back;
                    // ProcessId, ProcessName and ThreadId follow the same pattern.
                    appDomainName = AppDomain.CurrentDomain.FriendlyName;
                }
                catch (Exception)
                { }
                return appDomainName;
            }
        }

        /// <summary>
        /// 获取所在进程ID
        /// </summary>
        public static string ProcessId
        {
            get
            {
                string pId = "";
                try
                {
                    pId = GetCurrentProcessId();
                }
                catch (Exception) { }
                return pId;
            }
        }

        /// <summary>
        /// 所在进程名字
        /// </summary>
        public static string ProcessName
        {
            get
            {
                string processName = "";
                try
                {
                    processName = GetProcessName();
                }
                catch (Exception) { }
                return processName;
            }
        }

        /// <summary>
        ///线程ID
        /// </summary>
        public static string ThreadId
        {
            get
            {
             string   threadId ="";
                try
                {
                    threadId=GetCurrentThreadId();
                }
                catch (Exception)
                { }
                return threadId;
            }
        }
    }
}
