using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClientProgrammingSoftwave;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClientProgrammingSoftwave.Tests
{
    /// <summary>
    /// Every test class in the "MainForm" collection shares this one window, and parallelization is
    /// off so no two tests drive it at once.
    /// </summary>
    [CollectionDefinition("MainForm")]
    public class MainFormCollection : ICollectionFixture<MainWindow> { }

    // The one main window of the test run, started as Program.Main starts it, on its own UI thread.
    // Tests drive it as a person would and answer the modal windows it opens.
    public class MainWindow : IDisposable
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        public MainForm Form;
        readonly Thread ui;

        public MainWindow()
        {
            var shown = new ManualResetEventSlim();
            ui = new Thread(() =>
            {
                Form = new MainForm();
                Form.Shown += (s, e) => shown.Set();
                Application.Run(Form);
            });
            // WinForms windows and the modal dialogs they open need a single-threaded apartment.
            ui.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the test process alive if the window never closes.
            ui.IsBackground = true;
            ui.Start();
            // Invoke needs the window's handle, and it exists once Shown has fired.
            Assert.True(shown.Wait(60000), "main window did not open");
        }

        public T Ui<T>(Func<T> f) => (T)Form.Invoke(f);
        public void Ui(Action a) => Form.Invoke(a);

        // a control or component of the main window by its field name
        public T Get<T>(string name) => Ui(() => (T)typeof(MainForm).GetField(name, Any).GetValue(Form));

        // the form's own handler, for triggers such as a focus change
        public void Handler(string name, EventArgs e = null) =>
            Ui(() => typeof(MainForm).GetMethod(name, Any).Invoke(Form, new object[] { Form, e ?? EventArgs.Empty }));

        public void Click(string name) => Ui(() => Get<Button>(name).PerformClick());
        public void Tab(int i) => Ui(() => Get<TabControl>("tabControl1").SelectedIndex = i);

        // a key typed into the control: false if the program blocks it
        public bool Typed(Control c, char key) => Ui(() =>
        {
            var e = new KeyPressEventArgs(key);
            // OnKeyPress is protected, so it is reached through reflection, and the program's
            // handlers see the key as if typed.
            typeof(Control).GetMethod("OnKeyPress", Any).Invoke(c, new object[] { e });
            return !e.Handled;
        });
        public string[] Items(string listView) => Ui(() => Get<ListView>(listView).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
        public void Menu(string name) => Ui(() => Get<ToolStripItem>(name).PerformClick());

        public Form WaitForm(Func<Form, bool> match, int ms = 15000)
        {
            // The window is looked up every 100 ms, so the default 15000 ms makes at most 150
            // tries; the result is null if none matches.
            for (int t = 0; t < ms; t += 100)
            {
                // Only visible windows count, so one that is closed or hidden does not match.
                var f = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && match(x)));
                if (f != null) return f;
                Thread.Sleep(100);
            }
            return null;
        }

        // answers the message box that is open (or opens within ms) with the button of that text; gives its message
        public string Answer(string button = "OK", int ms = 15000)
        {
            var box = WaitForm(f => f.GetType().Name == "MessageBoxForm", ms);
            if (box == null) return null;
            string text = (string)box.GetType().GetField("msgbox_text", Any).GetValue(box);
            Ui(() => box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick());
            WaitClosed(box);
            return text;
        }

        public void WaitClosed(Form f)
        {
            // This returns after 15 s even if the window is still shown.
            for (int t = 0; t < 15000 && Ui(() => f.Visible); t += 50) Thread.Sleep(50);
        }

        // runs act on the UI thread and answers the one message box it shows; gives its message
        public string Expect(Action act, string button = "OK")
        {
            // BeginInvoke, not Invoke, because act blocks in the modal loop until the box is
            // answered. That loop keeps pumping messages, so Answer's own Ui calls still run.
            // EndInvoke rethrows anything act threw.
            var r = Form.BeginInvoke(act);
            string text = Answer(button);
            Form.EndInvoke(r);
            return text;
        }

        // runs act on the UI thread while answer() works the modal window it opens
        public void Modal(Action act, Action answer)
        {
            var r = Form.BeginInvoke(act);
            answer();
            Form.EndInvoke(r);
        }

        // presses the button of that text in a dialog of the program
        public void Press(Form dialog, string text)
        {
            Ui(() => Descendants(dialog).OfType<Button>().First(b => b.Text == text).PerformClick());
            WaitClosed(dialog);
        }

        public static System.Collections.Generic.IEnumerable<Control> Descendants(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Descendants(x)));

        // File → New with the frequency range of that index: the defaults, as a person brings them back
        public void New(int freqRange = 3)
        {
            Modal(() => Get<ToolStripMenuItem>("NewToolStripMenuItem").PerformClick(), () =>
            {
                var dialog = WaitForm(f => f is DeviceInfoForm);
                Ui(() => ((ComboBox)dialog.Controls.Find("comboBox_FreqRange", true)[0]).SelectedIndex = freqRange);
                Press(dialog, "确定");
            });
        }

        // quit as a person does: close, confirm; the UI thread ends with the window
        public void Dispose()
        {
            // Closing asks for confirmation in a modal box, so it is queued rather than awaited.
            Form.BeginInvoke((Action)(() => Form.Close()));
            var box = WaitForm(f => f.GetType().Name == "MessageBoxForm");
            Form.BeginInvoke((Action)(() => box.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick()));
            ui.Join(15000);
        }
    }
}
