/*
 * A user control that raises Elapsed once a day or once a week at a set time, and shows the next
 * run time in its label. Setup picks the schedule. Start computes the next due moment and arms a
 * one-shot System.Timers.Timer for the time remaining. When that timer fires, the handler moves
 * onto the UI thread, raises Elapsed and calls Start again to arm the following run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

namespace QUADADEX.Utility
{
    public class MyTimer : UserControl
    {
        private System.Timers.Timer timer;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components = null;
        public event ElapsedEventHandler Elapsed;
        public MyTimer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If Setup is never called, Type stays at ElapsedType.每天执行 and Time at DateTime.MinValue,
        /// so Start schedules a daily run at midnight.
        /// </summary>
        public ElapsedType Type { get; set; }
        /// <summary>
        /// 每周执行的星期
        /// </summary>
        public DayOfWeek DayOfWeek { get; set; }
        /// <summary>
        /// 触发执行事件的时间
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        /// 设置为每周执行
        /// </summary>
        /// <param name="week"></param>
        /// <param name="time"></param>
        public void Setup(DayOfWeek week, DateTime time)
        {
            this.Type = ElapsedType.每周执行;
            this.DayOfWeek = week;
            this.Time = time;
        }

        /// <summary>
        /// 设置为每日执行
        /// </summary>
        /// <param name="time"></param>
        public void Setup(DateTime time)
        {
            this.Type = ElapsedType.每天执行;
            this.Time = time;
        }

        public void Start()
        {
            DateTime now = DateTime.Now;
            switch (Type)
            {
                case ElapsedType.每天执行:
                    // Only the time of day is taken from Time. If today's slot has already passed,
                    // the run moves to tomorrow.
                    now = new DateTime(now.Year, now.Month, now.Day, Time.Hour, Time.Minute, Time.Second);
                    if (now < DateTime.Now)
                    {
                        now = now.AddDays(1);
                    }
                    break;
                case ElapsedType.每周执行:
                    now = new DateTime(now.Year, now.Month, now.Day, Time.Hour, Time.Minute, Time.Second);
                    // Example: a Monday target on a Wednesday gives 1 - 3 = -2 days. That lands in
                    // the past, so the check below pushes it 7 days forward to next Monday.
                    int dayToAdd = Day(DayOfWeek) - Day(DateTime.Now.DayOfWeek);
                    now = now.AddDays(dayToAdd);
                    if (now < DateTime.Now)
                    {
                        now = now.AddDays(7);
                    }
                    break;
            }
            StartOne(now);
        }
        /// <summary>
        /// 把dayofweek类型数据转为int
        /// </summary>
        /// <param name="week"></param>
        /// <returns></returns>
        protected int Day(System.DayOfWeek week)
        {
            // DayOfWeek numbers Sunday as 0, so it is remapped to 7, making Monday the first day
            // of the week and Sunday the last.
            if (week == DayOfWeek.Sunday) return 7;
            return (int)week;
        }

        protected void StartOne(DateTime time)
        {
            // The timer is created once and reused, and its handler is attached only at creation,
            // so repeated Start calls do not stack handlers.
            if (timer == null)
            {
                timer = new System.Timers.Timer();
                timer.Elapsed += new System.Timers.ElapsedEventHandler(TimerHandler);
            }
            timer.Enabled = false;
            TimeSpan span = time - DateTime.Now;
            // Interval is the remaining time in milliseconds, and AutoReset false makes each
            // arming fire only once.
            timer.Interval = 1000 * span.TotalSeconds;
            timer.AutoReset = false;
            timer.Enabled = true;
            // The label is a UI control. Start is called by the user and later from inside Invoke,
            // so this assignment normally runs on the UI thread.
            label1.Text = "下一次执行时间：" + time.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void TimerHandler(object source, ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the work is passed to
            // the UI thread with Invoke.
            timer.Enabled = false;

            // If the control is disposed or has no window handle yet, Elapsed is not raised and
            // the schedule is not re-armed.
            if (!this.IsDisposed && this.IsHandleCreated)
            {
                Invoke(new Action(() =>
                {
                    // The next due time is computed only after the Elapsed handlers return.
                    Elapsed(source, e);
                    Start();   //执行下一次的任务
                }));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The timer was not added to components, so it needs its own disposal here.
            if (disposing && (timer != null))
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "下一次执行时间:";
            // 
            // MyTimer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Name = "MyTimer";
            this.Size = new System.Drawing.Size(232, 43);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
    /// <summary>
    /// 定时执行类型
    /// </summary>
    public enum ElapsedType
    {
        /// <summary>
        /// Daily schedule; as the first member it is also the default when Setup was never called.
        /// </summary>
        每天执行,
        /// <summary>
        /// Weekly schedule on the day held in the DayOfWeek property.
        /// </summary>
        每周执行
    }
}
