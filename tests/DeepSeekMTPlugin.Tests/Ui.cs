/*
 * Drive puts a job on the single STA thread: it starts a timer, then calls show, whose modal
 * windows keep pumping messages so the timer ticks. Each tick offers the next step the topmost
 * visible window. A step built with On, When or Message returns an action only when the window is
 * its own, and the action runs through BeginInvoke. Get and Click reach controls by name, and
 * Click raises the click through reflection.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DeepSeekMTPlugin.Tests
{
    // Plays the user on the plug-in's modal windows: all of them run on one UI thread, and on each timer tick the
    // next step is offered the topmost window until it takes it. A window left open after the last step fails the test.
    internal static class Ui
    {
        /// <summary>
        /// Consumed one job at a time by the UI thread, so two Drive calls never share the thread
        /// at once.
        /// </summary>
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static Ui()
        {
            var thread = new Thread(() =>
            {
                foreach (Action action in Work.GetConsumingEnumerable())
                {
                    action();
                }
            }) { IsBackground = true };
            // Windows Forms windows need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Drive(Action show, params Func<Form, Action>[] steps)
        {
            // failure and next are written on the UI thread and read only after done.Wait returns.
            Exception failure = null;
            int next = 0;
            using (var done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    // All steps share one 30-second deadline. It is reset only after the last
                    // step, to give the windows 5 more seconds to close.
                    DateTime deadline = DateTime.Now.AddSeconds(30);
                    using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
                    {
                        timer.Tick += (sender, e) =>
                        {
                            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Visible);
                            // No window is visible yet, so the tick waits for the next one.
                            if (top == null)
                            {
                                return;
                            }
                            // A step that returns null is offered the top window again on the next
                            // tick.
                            Action act = failure == null && next < steps.Length && DateTime.Now < deadline ? steps[next](top) : null;
                            if (act != null)
                            {
                                next++;
                                deadline = next < steps.Length ? deadline : DateTime.Now.AddSeconds(5);
                                // acted on after the tick, so that a window that it opens does not stop the timer
                                top.BeginInvoke((Action)(() =>
                                {
                                    try
                                    {
                                        act();
                                    }
                                    catch (Exception ex)
                                    {
                                        failure = failure ?? ex;
                                    }
                                }));
                            }
                            else if (failure != null || DateTime.Now >= deadline)
                            {
                                // Closing the top window on each tick unwinds the modal loops
                                // until show returns. The first error is kept.
                                failure = failure ?? new InvalidOperationException($"{top.Name} ({top.Text}) is still open after step {next} of {steps.Length}");
                                top.Close();
                            }
                        };
                        timer.Start();
                        try
                        {
                            // Returns only when the last modal window started by show has closed.
                            show();
                        }
                        catch (Exception ex)
                        {
                            failure = failure ?? ex;
                        }
                    }
                    // The using block has already disposed the timer here, so no tick can run
                    // after done is set.
                    done.Set();
                });
                done.Wait();
            }
            if (failure != null)
            {
                // Rethrown on the test thread with its original stack trace.
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
            // Every step must have found its window.
            Assert.Equal(steps.Length, next);
        }

        public static Func<Form, Action> On<T>(Action<T> act) where T : Form
        {
            return When<T>(form => true, act);
        }

        public static Func<Form, Action> When<T>(Func<T, bool> ready, Action<T> act) where T : Form
        {
            // With no matching window, or while ready is false, the step yields no action.
            return top => top is T form && ready(form) ? () => act(form) : (Action)null;
        }

        // A MessageBox: its text is checked, and it is answered.
        public static Func<Form, Action> Message(Action<string> check, DialogResult answer = DialogResult.OK)
        {
            // The message box is found by its type name, and its text is read from a private
            // field. Setting DialogResult closes it as a modal form.
            return top => top.GetType().Name != "MessageBoxForm" ? null : (Action)(() =>
            {
                check((string)top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(top));
                top.DialogResult = answer;
            });
        }

        public static T Get<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too, and Single throws unless exactly one control has the
            // name.
            return (T)form.Controls.Find(name, true).Single();
        }

        // A click on a button or link, wherever its tab page is.
        public static void Click(Form form, string name)
        {
            Control control = Get<Control>(form, name);
            if (control is LinkLabel link)
            {
                // The first link of the LinkLabel is the one clicked.
                Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
            }
            else
            {
                Call(control, "OnClick", EventArgs.Empty);
            }
        }

        private static void Call(Control control, string method, EventArgs e)
        {
            // The protected OnClick or OnLinkClicked is invoked directly, so the handlers run
            // without a visible or focused control.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }
    }
}
