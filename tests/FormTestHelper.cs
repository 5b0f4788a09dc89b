using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The program keeps its settings in process-wide singletons, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ColorToneMatchingAssistant.Tests
{
    /// <summary>
    /// Reaches the forms' controls and handlers as a user's clicks would, and answers the
    /// program's message boxes so that no test waits for a person.
    /// </summary>
    static class FormTestHelper
    {
        public static T Field<T>(object owner, string name)
        {
            FieldInfo field = owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            return (T)field.GetValue(owner);
        }

        /// <summary>
        /// Runs the thread's message loop until the condition holds or the time is up.
        /// </summary>
        public static bool PumpUntil(Func<bool> condition, int timeoutMs)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeoutMs)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// Opens the main window for a printer as Program does, on this thread's message loop,
        /// with the settings a new process starts with.
        /// </summary>
        public static ColorToneMatchingAssistantForm ShowMainForm(string devName, string modelName)
        {
            UIDataControl data = UIDataControl.GetInstance();
            data.StepCount = Constants.STEPCOUNTARRAY[1];
            data.StepRange = 10;
            data.RValue = 0;
            data.GValue = 0;
            data.BValue = 0;
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            ColorToneMatchingAssistantForm form = new ColorToneMatchingAssistantForm(devName, "socket://127.0.0.1:9100", modelName);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Answers every message box shown while it is in use by clicking the button that gives
        /// the answer, and records each box's caption and text.
        /// </summary>
        public sealed class MessageBoxAnswerer : IDisposable
        {
            private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer();

            public List<string> Shown { get; } = new List<string>();

            public MessageBoxAnswerer(DialogResult answer)
            {
                _timer.Interval = 50;
                _timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form.GetType().Name != "MessageBoxForm" || !form.Visible)
                        {
                            continue;
                        }
                        FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        Shown.Add(form.Text + "|" + (text == null ? "" : (string)text.GetValue(form)));
                        // Mono's message box sets the answer in its buttons' Click handlers.
                        foreach (Control control in form.Controls)
                        {
                            if (control is Button button && (button.DialogResult == answer || button.Text == answer.ToString()))
                            {
                                button.PerformClick();
                            }
                        }
                    }
                };
                _timer.Start();
            }

            public void Dispose()
            {
                _timer.Dispose();
            }
        }
    }
}
