/*
 * Tests hand their work to one background STA thread, which runs each queued action in turn. Run
 * points CANLIB_FRAMES at a temp file of frames, builds and shows the form, pumps messages, runs
 * the test body and then stops the bus reader. An exception on that thread is rethrown on the
 * caller's thread. Pump, WaitFor and Answer work through the UI thread's messages, so they belong
 * inside the body. The temp file and the environment variable are shared process-wide, which is
 * why test parallelization is off.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using EngSim;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EngSim.Tests
{
    //Drives Form1 on one UI thread, as Mono's WinForms wants: opens it as Program does on a
    //file of bus frames, pumps its messages while a test waits and answers its dialogs.
    static class FormDriver
    {
        /// <summary>
        /// Only the UI thread takes from this queue, so queued actions run one at a time, in the
        /// order they were added.
        /// </summary>
        static readonly BlockingCollection<Action> g_work = new BlockingCollection<Action>();

        static FormDriver()
        {
            Thread ui = new Thread(() =>
            {
                // This sends posted continuations back to this thread's message loop instead of
                // the thread pool.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action work in g_work.GetConsumingEnumerable())
                {
                    work();
                }
            });
            // A background thread does not keep the test process alive once the tests finish.
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        //frames: the bus's traffic, one ID#DATA a line; null: no CAN channel
        public static void Run(string[] frames, Action<Form1> body, params string[] args)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                g_work.Add(() =>
                {
                    try
                    {
                        string path = Path.Combine(Path.GetTempPath(), "engsim_frames.txt");
                        // Clears the previous test's frames; when frames is null, no file is left
                        // behind.
                        File.Delete(path);
                        if (frames != null)
                        {
                            File.WriteAllLines(path, frames);
                        }
                        Environment.SetEnvironmentVariable("CANLIB_FRAMES", path);

                        using (Form1 form = new Form1(args))
                        {
                            form.Show();
                            // Gives the newly shown form time to handle its startup messages
                            // before the body runs.
                            Pump(300);
                            try
                            {
                                body(form);
                            }
                            finally
                            {
                                //the bus reader runs until readHandle goes below 0
                                typeof(Form1).GetField("readHandle", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, -1);
                                Pump(100);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Catching here keeps the UI thread's loop alive for later tests.
                        error = e;
                    }
                    done.Set();
                });
                done.Wait();
            }

            if (error != null)
            {
                // Capture keeps the UI thread's stack trace when the error is rethrown.
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        public static void Pump(int ms)
        {
            // Calls DoEvents about every 5 ms until the time is up; it must run on the UI thread.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static void WaitFor(Func<bool> condition, int ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            // The condition is checked before any pumping. On timeout this returns silently, so
            // the caller must still assert.
            while (!condition() && DateTime.Now < end)
            {
                Pump(20);
            }
        }

        public static T Find<T>(Form1 form, string name) where T : Control
        {
            // Searches nested controls and takes the first match; throws IndexOutOfRangeException
            // when none is found.
            return (T)form.Controls.Find(name, true)[0];
        }

        //answers the next dialog with its button, after prepare has had the dialog
        public static void Answer(string button, Action<Form> prepare = null)
        {
            // Call this before the dialog opens; the timer still ticks inside a modal loop, every
            // 200 ms, until a matching button appears.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // ToList copies the forms first, because clicking can close one and change
                // OpenForms.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).ToList())
                {
                    Button answer = All(dialog).OfType<Button>().FirstOrDefault(b => b.Text == button);
                    if (answer != null)
                    {
                        // Stopped first, so no later tick can click again while prepare or the
                        // click runs.
                        timer.Stop();
                        prepare?.Invoke(dialog);
                        answer.PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Depth-first, yielding each parent before its children.
        /// </summary>
        public static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in All(child))
                {
                    yield return inner;
                }
            }
        }
    }
}
