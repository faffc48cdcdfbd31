using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using eRechnung_3_0;
using WordHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace eRechnung.Tests
{
    /// <summary>The one document that all tests share, opened by the Word stand-in as Word would.</summary>
    public static class Opened
    {
        public static readonly OpenedDocument Word = WordRuntime.Open(typeof(ThisDocument).Assembly);
        public static ThisDocument Doc { get { return (ThisDocument)Word.Document; } }
        public static ebI_Ribbon Ribbon { get { return (ebI_Ribbon)Word.Ribbons[0]; } }

        /// <summary>
        /// Runs the action and answers each dialog it opens with the next answer: a DialogResult
        /// for a message box, a file path (or null to cancel) for a file dialog, an Action for a
        /// form. Gives the texts of the message boxes.
        /// </summary>
        public static List<string> Answer(Action action, params object[] answers)
        {
            var messages = new List<string>();
            var queue = new Queue<object>(answers);
            const BindingFlags any = BindingFlags.NonPublic | BindingFlags.Instance;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    Type type = form.GetType();
                    if (type.Name == "MessageBoxForm")
                    {
                        messages.Add((string)type.GetField("msgbox_text", any).GetValue(form));
                        form.DialogResult = queue.Count > 0 && queue.Peek() is DialogResult ? (DialogResult)queue.Dequeue() : DialogResult.OK;
                    }
                    else if (type.Name == "DialogForm")
                    {
                        object dialog = type.GetField("owner", any).GetValue(form);
                        string path = (string)queue.Dequeue();
                        if (path == null) { form.DialogResult = DialogResult.Cancel; continue; }
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", any).GetValue(dialog)).Text = path;
                        form.BeginInvoke((Action)((Button)typeof(FileDialog).GetField("openSaveButton", any).GetValue(dialog)).PerformClick);
                    }
                    else if (form.Modal && queue.Count > 0 && queue.Peek() is Action<Form>)
                    {
                        form.BeginInvoke((Action<Form>)queue.Dequeue(), form);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return messages;
        }
    }
}
