/*
 * Drives the WinForms message loop without Application.Run. Pump shows a form, lets queued
 * messages run, invokes the optional action, settles again and disposes the form, returning
 * exceptions raised through Application.ThreadException. Settle and OffThread both pump with
 * DoEvents between short sleeps.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace Components.Tests
{
    /// <summary>Shows forms for a test and collects what the message loop raises.</summary>
    static class Ui
    {
        public static List<Exception> Pump(Form form, Action whileShown = null)
        {
            var errors = new List<Exception>();
            // Exceptions from event handlers are collected here for the test to inspect.
            ThreadExceptionEventHandler handler = (s, e) => errors.Add(e.Exception);
            Application.ThreadException += handler;
            try
            {
                form.Show();
                Settle();
                whileShown?.Invoke();
                Settle();
            }
            finally
            {
                // Unsubscribing in finally keeps a later test's exceptions out of this list.
                Application.ThreadException -= handler;
                form.Dispose();
            }
            return errors;
        }

        /// <summary>Runs work on another thread while this one keeps pumping messages.</summary>
        public static T OffThread<T>(Func<T> work)
        {
            var task = System.Threading.Tasks.Task.Run(work);
            while (!task.IsCompleted)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
            // Result rethrows a failure of work wrapped in an AggregateException.
            return task.Result;
        }

        public static void Settle()
        {
            // Twenty rounds of about 10 ms, roughly 200 ms, give posted messages and timers time
            // to run.
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
