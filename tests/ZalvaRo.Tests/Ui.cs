using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace ZalvaRo.Tests
{
    /// <summary>
    /// Runs the program's windows for the tests on one UI thread, with the user's data folder in a
    /// temporary folder, and answers the message boxes they show: each box is closed with the next
    /// queued answer (OK when none is queued), and its caption and text are kept in Boxes.
    /// </summary>
    static class Ui
    {
        public static readonly List<string> Boxes = new List<string>();
        static readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static readonly FieldInfo boxText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic).GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        static Ui()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", TestPdf.TempFolder());
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer answering = new System.Windows.Forms.Timer { Interval = 50 };
                answering.Tick += (s, e) => AnswerBoxes();
                answering.Start();
                foreach (Action action in work.GetConsumingEnumerable()) action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>Runs body on the UI thread, after the answers for its message boxes are queued.</summary>
        public static void Run(Action body, params DialogResult[] boxAnswers)
        {
            ExceptionDispatchInfo failure = null;
            ManualResetEvent done = new ManualResetEvent(false);
            work.Add(() =>
            {
                Boxes.Clear();
                answers.Clear();
                foreach (DialogResult answer in boxAnswers) answers.Enqueue(answer);
                try { body(); }
                catch (Exception e) { failure = ExceptionDispatchInfo.Capture(e); }
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
                // The windows' fonts are freed here, not by the finalizer while the next test draws:
                // libgdiplus's fonts are not safe across threads.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                done.Set();
            });
            done.WaitOne();
            if (failure != null) failure.Throw();
        }

        /// <summary>Starts the main window as Program does for a PDF from the printer, and waits for its preview.</summary>
        public static Print_preview Open(string pdf)
        {
            int init = 1;
            Print_preview form = new Print_preview(new[] { pdf }, ref init, true);
            if (init == 0) return null;
            form.Show();
            PictureBox preview = Find<PictureBox>(form, "pctPreview");
            Until(() => preview.ImageLocation != null && preview.Image != null && preview.Image != preview.InitialImage && preview.Image != preview.ErrorImage);
            return form;
        }

        /// <summary>The control of that name on the form, as the designer named it.</summary>
        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Lets the windows work until the condition holds; false after 60 seconds.</summary>
        public static bool Until(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        static void AnswerBoxes()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && boxText.DeclaringType.IsInstanceOfType(f)).ToList())
            {
                Boxes.Add(form.Text + ": " + boxText.GetValue(form));
                form.DialogResult = answers.Count > 0 ? answers.Dequeue() : DialogResult.OK;
            }
        }
    }
}
