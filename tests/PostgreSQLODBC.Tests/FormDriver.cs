/*
 * Lets tests operate frmMain without a user: each Show or Click runs while a timer closes any
 * message box that appears, so modal boxes cannot block the test. Captions and texts are collected
 * in Boxes in the order the boxes are closed. Parallel test runs are switched off because every
 * driver scans the shared Application.OpenForms list and the tests share the ODBC and registry
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PostgreSQLODBC.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PostgreSQLODBC.Tests
{
    /// <summary>
    /// Drives a frmMain as a user would and closes the message boxes it shows, recording their
    /// captions and texts.
    /// </summary>
    public sealed class FormDriver : IDisposable
    {
        public readonly frmMain Form = new frmMain();

        public readonly List<(string Caption, string Text)> Boxes = new List<(string, string)>();

        public T Control<T>(string name) where T : Control
        {
            // Searches child controls recursively; Single throws if the name matches no control or
            // several.
            return (T)Form.Controls.Find(name, true).Single();
        }

        public void Show()
        {
            WhileClosingBoxes(Form.Show);
        }

        public void Click(string buttonName)
        {
            WhileClosingBoxes(Control<Button>(buttonName).PerformClick);
        }

        public void Fill(string server, string port, string database, string user, string password)
        {
            Control<TextBox>("tbServer").Text = server;
            Control<TextBox>("tbPort").Text = port;
            Control<TextBox>("tbDatabase").Text = database;
            Control<TextBox>("tbUsername").Text = user;
            Control<TextBox>("tbPassword").Text = password;
        }

        private void WhileClosingBoxes(Action action)
        {
            // A modal box runs its own message loop, which still dispatches this timer's ticks,
            // and that is how a box opened inside action gets closed.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                // ToList copies the matches first, since closing a box changes
                // Application.OpenForms while the loop runs.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // Mono's message box draws its text itself and keeps it in this field.
                    var text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                    Boxes.Add((box.Text, (string)text));
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing stops the timer, so boxes shown after action returns are neither
                // closed nor recorded.
                timer.Dispose();
            }
        }

        public void Dispose()
        {
            Form.Dispose();
        }
    }
}
