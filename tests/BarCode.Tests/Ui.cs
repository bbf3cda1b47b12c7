using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BarCode.Tests
{
    /// <summary>
    /// Runs a test on the one thread that owns the program's forms (Globals keeps them for the
    /// whole run) and answers the dialogs they open: each queued step runs, in order, when a form
    /// of its kind is the innermost dialog on screen.
    /// </summary>
    public static class Ui
    {
        private class Step
        {
            public string Name;
            public Func<Form, bool> Matches;
            public Action<Form> Act;
        }

        private const int TimeoutSeconds = 20;
        private static readonly Queue<Step> _steps = new Queue<Step>();
        private static readonly List<Form> _shown = new List<Form>();
        private static Thread _thread;
        private static Action _work;
        private static readonly AutoResetEvent _workReady = new AutoResetEvent(false);
        private static readonly AutoResetEvent _workDone = new AutoResetEvent(false);
        private static Exception _failure;
        private static DateTime _waitingSince;
        private static Form _active;

        public static void Run(Action test)
        {
            if (_thread == null)
            {
                _thread = new Thread(() => { while (true) { _workReady.WaitOne(); _work(); _workDone.Set(); } });
                // The speaker's stand-in, read when the first sound plays.
                Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "asound.conf"));
                // An exception a handler lets out fails the test, instead of ending the program.
                Application.ThreadException += (sender, e) => Fail(e.Exception);
                _thread.IsBackground = true;
                _thread.SetApartmentState(ApartmentState.STA);
                _thread.Start();
            }
            _steps.Clear();
            _failure = null;
            _work = () =>
            {
                System.Windows.Forms.Timer timer = StartTimer();
                try
                {
                    test();
                }
                catch (Exception ex)
                {
                    Fail(ex);
                }
                timer.Dispose();
                if (_failure == null && _steps.Count > 0)
                    _failure = new Exception("Never shown: " + _steps.Peek().Name);
            };
            _workReady.Set();
            _workDone.WaitOne();
            if (_failure != null)
                throw new Exception(_failure.Message, _failure);
        }

        /// <summary>Acts on the next form of type T to open (or come back on top).</summary>
        public static void On<T>(Action<T> act) where T : Form
        {
            Step step = new Step();
            step.Name = typeof(T).Name;
            step.Matches = f => f is T;
            step.Act = f => act((T)f);
            _steps.Enqueue(step);
        }

        /// <summary>Answers the next message box, which must contain the text.</summary>
        public static void OnMessage(string text, DialogResult answer)
        {
            Step step = new Step();
            step.Name = "message box \"" + text + "\"";
            step.Matches = IsMessageBox;
            step.Act = f =>
            {
                string shown = Describe(f);
                if (shown.IndexOf(text, StringComparison.Ordinal) < 0)
                    throw new Exception("Expected a message box with \"" + text + "\", got " + shown);
                Answer(f, answer);
            };
            _steps.Enqueue(step);
        }

        /// <summary>
        /// Presses the message box button of that answer.
        /// </summary>
        private static void Answer(Form box, DialogResult answer)
        {
            foreach (Control control in box.Controls)
            {
                Button button = control as Button;
                if (button != null && string.Equals(button.Text.Replace("&", ""), answer.ToString(), StringComparison.OrdinalIgnoreCase))
                {
                    button.PerformClick();
                    return;
                }
            }
            throw new Exception("No " + answer + " button on " + Describe(box));
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static string Text(object owner, string control)
        {
            return Field<Control>(owner, control).Text;
        }

        public static void Click(object owner, string control)
        {
            Raise(Field<Control>(owner, control), "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Types into a text box; a trailing Tab or Enter is pressed as the scanner does.
        /// </summary>
        public static void Type(object owner, string control, string text)
        {
            TextBox box = Field<TextBox>(owner, control);
            char last = text.Length > 0 ? text[text.Length - 1] : ' ';
            bool bPress = last == '\r' || last == '\t';
            box.Text = bPress ? text.Substring(0, text.Length - 1) : text;
            if (bPress)
                Raise(box, "OnKeyPress", new KeyPressEventArgs(last));
        }

        public static void Select(object owner, string listView, int index)
        {
            ListView list = Field<ListView>(owner, listView);
            list.Items[index].Selected = true;
            list.Items[index].Focused = true;
        }

        /// <summary>
        /// Calls the control's protected On... method, which raises the event.
        /// </summary>
        private static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Mono shows a message box as a form of its own, MessageBoxForm.
        /// </summary>
        private static bool IsMessageBox(Form form)
        {
            return form.GetType().Name == "MessageBoxForm";
        }

        private static System.Windows.Forms.Timer StartTimer()
        {
            _waitingSince = DateTime.Now;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += Tick;
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Mono's timers do not tick again while their handler runs, so a step gets a timer of its
        /// own for the dialogs it opens.
        /// </summary>
        private static void Tick(object sender, EventArgs e)
        {
            // Mono's X11 driver runs timers while it hides a window: a dialog that is hidden but
            // still modal is closing, and its loop has not returned yet.
            // Close() on a modal dialog fires FormClosed (which drops it from OpenForms) before it
            // hides, so the dialogs already seen are checked too.
            ArrayList forms = new ArrayList(Application.OpenForms);
            forms.AddRange(_shown);
            foreach (Form form in forms)
            {
                if (form.Modal && !form.Visible)
                    return;
            }
            Form top = Top();
            if (top == null)
                return;
            if (top != _active)
            {
                // Mono raises Activated only through a window manager, which Xvfb has not: a
                // form that comes on top is activated here, as the handheld does.
                _active = top;
                if (!IsMessageBox(top))
                    Raise(top, "OnActivated", EventArgs.Empty);
            }
            if (_failure != null)
            {
                // Unwind: every dialog is closed, message boxes with Yes.
                if (IsMessageBox(top))
                    top.DialogResult = DialogResult.Yes;
                else
                    top.Close();
                return;
            }
            if (_steps.Count == 0 || !_steps.Peek().Matches(top))
            {
                if ((DateTime.Now - _waitingSince).TotalSeconds > TimeoutSeconds)
                    Fail(new Exception("Waiting for " + (_steps.Count == 0 ? "nothing" : _steps.Peek().Name) + ", on screen: " + Describe(top)));
                return;
            }
            Step step = _steps.Dequeue();
            System.Windows.Forms.Timer inner = StartTimer();
            try
            {
                step.Act(top);
            }
            catch (Exception ex)
            {
                Fail(ex is TargetInvocationException ? ex.InnerException : ex);
            }
            inner.Dispose();
            _waitingSince = DateTime.Now;
        }

        private static void Fail(Exception ex)
        {
            if (_failure == null)
                _failure = ex;
        }

        /// <summary>
        /// The innermost visible dialog: forms are stacked in the order they are seen to open.
        /// </summary>
        private static Form Top()
        {
            _shown.RemoveAll(f => f.IsDisposed || !f.Visible);
            foreach (Form form in new ArrayList(Application.OpenForms))
            {
                if (form.Visible && !_shown.Contains(form))
                    _shown.Add(form);
            }
            return _shown.Count == 0 ? null : _shown[_shown.Count - 1];
        }

        /// <summary>
        /// The form's type and every text on it, for messages.
        /// </summary>
        private static string Describe(Control control)
        {
            string text = control is Form ? control.GetType().Name + ": " : "";
            FieldInfo message = control.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (message != null)
                text += control.Text + " - " + message.GetValue(control);
            foreach (Control child in control.Controls)
                text += (child.Visible ? child.Text + " | " : "") + Describe(child);
            return text;
        }
    }
}
