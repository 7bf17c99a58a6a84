using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace SoltaRio.Tests
{
    /// <summary>
    /// What the screen tests share: reaching a screen's private members, and answering the modal
    /// forms and message boxes that a call opens.
    /// </summary>
    internal static class FormDriver
    {
        private static readonly FieldInfo sMessageText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
                                                                           .GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType()
                         .GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                         .Invoke(target, args);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType()
                            .GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)
                            .GetValue(target);
        }

        /// <summary>Calls a click handler as a click on its control does.</summary>
        public static void Click(object target, string handler)
        {
            Call(target, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// Types the password into the screen's password box and clicks the handler, as WhenShown
        /// runs it; gives the texts of the message boxes shown.
        /// </summary>
        public static List<string> ClickWithPassword(Form form, string password, string handler, Action<Form> answer = null)
        {
            Field<TextBox>(form, "txtPassword").Text = password;
            return WhenShown(() => Click(form, handler), answer);
        }

        /// <summary>The text of a message box (Mono shows one as a MessageBoxForm), else null.</summary>
        public static string MessageText(Form form)
        {
            return form.GetType() == sMessageText.DeclaringType ? (string)sMessageText.GetValue(form) : null;
        }

        /// <summary>
        /// Runs act and, from a timer, hands each modal form it opens on this thread (message boxes
        /// too) to answer once; a form still open afterwards is closed, so a question is answered
        /// No unless answer sets DialogResult.Yes. Returns the texts of the message boxes shown. An
        /// exception raised inside a modal loop, or by answer, is thrown again here. Mono ticks no
        /// timer again inside its own Tick, so the forms that answer opens need a WhenShown of
        /// their own.
        /// </summary>
        public static List<string> WhenShown(Action act, Action<Form> answer = null)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            var handled = new HashSet<Form>();
            var texts = new List<string>();
            Exception error = null;
            ThreadExceptionEventHandler onError = (s, e) => error = error ?? e.Exception;

            Application.ThreadException += onError;
            try
            {
                using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        // Forms of tests running on other threads are not this call's.
                        Form top = Application.OpenForms.Cast<Form>().Except(before)
                                              .LastOrDefault(f => !f.InvokeRequired && f.Visible && f.Modal);
                        if (top == null || !handled.Add(top))
                        {
                            return;
                        }
                        string text = MessageText(top);
                        if (text != null)
                        {
                            texts.Add(text);
                        }
                        try
                        {
                            answer?.Invoke(top);
                        }
                        catch (Exception ex)
                        {
                            error = error ?? ex;
                        }
                        if (!top.IsDisposed && top.Visible && top.DialogResult == DialogResult.None)
                        {
                            top.Close();
                        }
                    };
                    timer.Start();
                    act();
                }
            }
            finally
            {
                Application.ThreadException -= onError;
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            return texts;
        }
    }
}
