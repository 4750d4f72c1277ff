using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using PrintBarcode;

namespace Tests.Program
{
    /// <summary>
    /// Runs the program's forms as a user would: the service stand-in on a free loopback port,
    /// the program's setting pointed at it, sign-in through the sign-in form, and modal dialogs
    /// answered by handlers while a job's handler runs.
    /// </summary>
    public static class Harness
    {
        static ServiceStandIn.Server server;

        public static void StartService()
        {
            if (server != null)
            {
                return;
            }
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new ServiceStandIn.Server();
            server.Start(port);
            Settings["PrintBarcode_BrisaVel_Service"] = "http://127.0.0.1:" + port + "/Service.asmx";
        }

        /// <summary>The program's Properties.Settings.Default (internal to the program).</summary>
        public static System.Configuration.ApplicationSettingsBase Settings
        {
            get { return (System.Configuration.ApplicationSettingsBase)typeof(Config).Assembly.GetType("PrintBarcode.Properties.Settings").GetProperty("Default").GetValue(null); }
        }

        /// <summary>Signs in through the sign-in form; gives the messages it showed.</summary>
        public static List<string> SignIn(string userName, string password = "123456")
        {
            StartService();
            Config.LoginUser = null;
            Config.LoginCustomer = null;
            using (LoginForm form = new LoginForm())
            {
                Field<TextBox>(form, "txtUserName").Text = userName;
                Field<TextBox>(form, "txtPassword").Text = password;
                Ui ui = new Ui();
                ui.Run(() => Click(form, "btnLogin_Click"));
                return ui.Messages;
            }
        }

        public static T Field<T>(object target, string name)
        {
            return (T)FindField(target.GetType(), name).GetValue(target);
        }

        public static void SetField(object target, string name, object value)
        {
            FindField(target.GetType(), name).SetValue(target, value);
        }

        static FieldInfo FindField(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                {
                    return f;
                }
            }
            throw new MissingFieldException(type.Name, name);
        }

        /// <summary>Calls a form's event handler (private or protected) as its control would.</summary>
        public static void Click(object form, string handler)
        {
            MethodInfo m = null;
            for (Type t = form.GetType(); m == null && t != null; t = t.BaseType)
            {
                m = t.GetMethod(handler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            try
            {
                m.Invoke(form, new object[] { form, EventArgs.Empty });
            }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }

        /// <summary>Shows a form so that its Load runs, as the main window does.</summary>
        public static T Open<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Runs an action with one of the program's folders (Excel templates, images) beside
        /// Application.StartupPath, where the program looks for it: under the test host that is the
        /// host's folder, not the program's, so the folder is put there for the run and taken away after.
        /// </summary>
        public static void WithProgramFolder(string name, Action action)
        {
            string source = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
            string folder = System.IO.Path.Combine(Application.StartupPath, name);
            bool put = !System.IO.Directory.Exists(folder);
            if (put)
            {
                foreach (string file in System.IO.Directory.GetFiles(source, "*", System.IO.SearchOption.AllDirectories))
                {
                    string copy = folder + file.Substring(source.Length);
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(copy));
                    System.IO.File.Copy(file, copy);
                }
            }
            try
            {
                action();
            }
            finally
            {
                if (put)
                {
                    System.IO.Directory.Delete(folder, true);
                }
            }
        }

        /// <summary>The text a QR or barcode image carries; null when none is found.</summary>
        public static string Decode(byte[] image)
        {
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(new System.IO.MemoryStream(image)))
            {
                ZXing.Result result = new ZXing.BarcodeReader().Decode(bitmap);
                return result == null ? null : result.Text;
            }
        }

        /// <summary>Makes the one row whose <paramref name="column"/> shows <paramref name="value"/> the selected one; gives its index.</summary>
        public static int Select(DataGridView grid, string column, string value)
        {
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[column].Value.ToString() == value);
            grid.ClearSelection();
            grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            grid.CurrentCell.Selected = true;
            return row.Index;
        }
    }

    /// <summary>
    /// Answers the modal dialogs that open while an action runs: a handler registered for the
    /// dialog's type, message boxes recorded and closed, any other dialog closed.
    /// </summary>
    public sealed class Ui
    {
        readonly Dictionary<Type, Action<Form>> answers = new Dictionary<Type, Action<Form>>();
        readonly HashSet<Form> handled = new HashSet<Form>();
        public readonly List<string> Messages = new List<string>();
        public readonly List<Form> Dialogs = new List<Form>();
        DateTime deadline;

        public Ui On<T>(Action<T> answer) where T : Form
        {
            answers[typeof(T)] = f => answer((T)f);
            return this;
        }

        string fileName;

        /// <summary>Answers the open/save file dialogs with this path, typed in and confirmed.</summary>
        public Ui OnFile(string path)
        {
            fileName = path;
            return this;
        }

        /// <summary>The print preview: keeps the report it built and closes it.</summary>
        public readonly List<CrystalDecisions.CrystalReports.Engine.ReportDocument> Reports = new List<CrystalDecisions.CrystalReports.Engine.ReportDocument>();

        public void Run(Action action)
        {
            deadline = DateTime.Now.AddSeconds(60);
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += Tick;
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
        }

        void Tick(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || !f.Modal || handled.Contains(f))
                {
                    continue;
                }
                handled.Add(f);
                Dialogs.Add(f);
                Action<Form> answer;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add(Harness.Field<string>(f, "msgbox_text"));
                    f.Close();
                }
                else if (f is PrintBarcodeFrm)
                {
                    Reports.Add(Harness.Field<CrystalDecisions.Windows.Forms.CrystalReportViewer>(f, "crystalReportViewer1").Report);
                    f.Close();
                }
                else if (fileName != null && f.GetType().DeclaringType == typeof(CommonDialog))
                {
                    FileDialog dialog = Harness.Field<FileDialog>(f, "owner");
                    Harness.Field<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
                    Harness.Field<Button>(dialog, "openSaveButton").PerformClick();
                }
                else if (answers.TryGetValue(f.GetType(), out answer))
                {
                    // Run after this tick: Mono's timer does not tick again while a tick runs, so
                    // dialogs the answer opens (message boxes, the preview) would not be answered.
                    f.BeginInvoke((Action)(() => answer(f)));
                }
                else
                {
                    f.Close();
                }
            }
            if (DateTime.Now > deadline)
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList())
                {
                    f.Close();
                }
            }
        }
    }
}
