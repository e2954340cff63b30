using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace CallClient.Tests
{
    /// <summary>Drives WinForms windows from a test: pumps messages, reads their controls, and
    /// answers the message boxes they show.</summary>
    public static class Ui
    {
        /// <summary>The texts of the message boxes answered while Pump ran.</summary>
        public static readonly List<string> Dialogs = new List<string>();

        /// <summary>Makes the test's thread the windows' UI thread: background workers then
        /// report back to it (xunit's own context would run their completions elsewhere).</summary>
        public static void Start()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Dialogs.Clear();
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Runs the message loop until the condition holds; message boxes are closed
        /// and their texts kept in Dialogs.</summary>
        public static void Pump(Func<bool> until, int timeoutMs = 15000)
        {
            var closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    // Mono's message box keeps its text in a field rather than in a control.
                    var texts = box.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box));
                    Dialogs.Add(box.Text + " " + string.Join(" ", texts));
                    box.Close();
                }
            };
            closer.Start();
            var watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.ElapsedMilliseconds > timeoutMs) throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(10);
            }
            closer.Stop();
        }
    }
}
