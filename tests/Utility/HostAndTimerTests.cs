/*
 * Checks the host, process and thread details the utility reports, and two timers built on
 * WinForms. Pump runs the message loop until a condition holds or a time limit passes. The timers'
 * events only arrive while that loop runs on the thread that created them.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using QUADADEX.Utility;
using QUADADEX.Utility.Net;
using QUADADEX.Utility.Users;
using Xunit;

namespace Tests.Utility
{
    public class HostAndTimerTests
    {
        [Fact]
        public void HostInfo_NamesThisMachineProcessAndThread()
        {
            UserInfo user = new UserInfo { UserName = "张三" };
            Assert.Equal(System.Net.Dns.GetHostName(), user.HostName);
            Assert.Equal(Environment.MachineName, user.MacName);
            Assert.False(string.IsNullOrEmpty(user.IPAddress));
            bool hasNic = NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            // The MAC is twelve uppercase hex digits without separators when an active
            // non-loopback adapter exists, and empty otherwise.
            Assert.Matches(hasNic ? "^[0-9A-F]{12}$" : "^$", user.MacAddress);

            Process me = Process.GetCurrentProcess();
            Assert.Equal(me.Id.ToString(), NetWork.ProcessId);
            Assert.Equal(me.ProcessName, NetWork.ProcessName);
            // ThreadId is the managed id of the calling thread, given as a string.
            Assert.Equal(Thread.CurrentThread.ManagedThreadId.ToString(), NetWork.ThreadId);
        }

        private static bool Pump(Func<bool> done, int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // The 20 ms sleep keeps the loop from spinning. The final done() check reports whether
            // the condition was met, not just whether the time ran out.
            while (!done() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        [Fact]
        public void MyTimer_RaisesElapsedAtTheSetTime()
        {
            using (MyTimer timer = new MyTimer())
            {
                // CreateControl gives the timer its window handle before it is started.
                timer.CreateControl();
                int fired = 0;
                timer.Elapsed += (s, e) => fired++;
                timer.Setup(DateTime.Now.AddSeconds(2));
                timer.Start();
                // Start does not fire at once; the event only arrives during pumping.
                Assert.Equal(0, fired);
                Assert.True(Pump(() => fired > 0, 6000));
                Assert.Equal(1, fired);
            }
        }

        /// <summary>Checks the clock every 50 ms instead of every minute.</summary>
        private class QuickTimer : HourMinuteTimer
        {
            public QuickTimer()
            {
                // The inherited timer1 drives the clock checks, so lowering its interval lets a
                // tick arrive within seconds.
                timer1.Interval = 50;
            }
        }

        [Fact]
        public void HourMinuteTimer_TicksOnceAtItsMinute()
        {
            QuickTimer timer = new QuickTimer();
            int ticks = 0;
            timer.Tick += (s, e) => ticks++;
            DateTime now;
            int tries = 0;
            do
            {
                now = DateTime.Now;
                timer.Hour = now.Hour;
                timer.Minute = now.Minute;
                timer.Enabled = true;
                // Hour and Minute are set to the current time, so the next check matches.
                Pump(() => ticks > 0, 3000);
            }
            // The clock's minute may change before the first tick: then try once more.
            while (ticks == 0 && DateTime.Now.Minute != now.Minute && ++tries < 2);
            // The timer fires once and then switches itself off.
            Assert.Equal(1, ticks);
            Assert.False(timer.Enabled);

            // A minute thirty away, for example 15 when now is 45, cannot match during the 300 ms
            // wait, so no second tick arrives.
            timer.Minute = (now.Minute + 30) % 60;
            timer.Enabled = true;
            Pump(() => false, 300);
            timer.Enabled = false;
            Assert.Equal(1, ticks);
        }
    }
}
