/*
 * Raises Tick when the wall clock reaches a set hour and minute. It polls once a minute with a
 * WinForms timer, whose ticks run on the UI thread. After firing it disables itself, so Enabled
 * must be set again for the next occurrence.
 */
using System;
using System.Windows.Forms;

namespace QUADADEX.Utility
{
    /// <summary>
    /// 在指定时间启动事件
    /// 以分钟为单位
    /// </summary>
    public class HourMinuteTimer
    {
        protected int _Hour;
        /// <summary>
        /// 小时0-23
        /// </summary>
        public int Hour
        {
            get { return _Hour; }
            set { _Hour = value; LastTickTime = DateTime.MinValue; }
        }

        protected int _Minute;
        /// <summary>
        /// 分钟0-59
        /// </summary>
        public int Minute
        {
            get { return _Minute; }
            set { _Minute = value; LastTickTime = DateTime.MinValue; }
        }

        public event EventHandler Tick;
        protected DateTime LastTickTime = DateTime.MinValue;
        protected bool _Enabled = false;

        protected System.Windows.Forms.Timer timer1;
        public HourMinuteTimer()
        {
            timer1 = new System.Windows.Forms.Timer();
            // A 60-second interval gives each minute about one check, and the match below compares
            // only hour and minute, ignoring seconds.
            timer1.Interval = 60 * 1000;
            timer1.Tick += new System.EventHandler(timer1_Tick);
        }

        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (Tick != null)
            {
                DateTime now = DateTime.Now;
                // Checks run only while a Tick handler is attached. On a match the timer is
                // disabled before Tick is raised, so the same minute cannot fire twice.
                if (now.Hour == Hour && now.Minute == Minute)
                {
                    Enabled = false;
                    LastTickTime = DateTime.Now;
                    Tick(sender, e);
                }
            }
        }
        public bool Enabled
        {
            get { return _Enabled; }
            set
            {
                // Setting Enabled also starts or stops the polling timer, so a disabled instance
                // does no checks.
                timer1.Enabled = value;
                _Enabled = value;
            }
        }
    }
}
