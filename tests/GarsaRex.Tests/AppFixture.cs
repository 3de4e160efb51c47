using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GarsaRex.Tests
{
    /// <summary>
    /// Starts the program as Program.Main does, on its own UI thread in demo mode, once for all
    /// the tests of the "app" collection; tests act on the UI thread through Run.
    /// </summary>
    public class AppFixture : IDisposable
    {
        private readonly Thread m_UiThread;

        public MainForm Form { get { return Program.GetMainForm(); } }
        public JalreRo.Config Config { get { return Form.m_TickLoop.m_JalreRo; } }

        public AppFixture()
        {
            MethodInfo main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            m_UiThread = new Thread(() => main.Invoke(null, null));
            m_UiThread.SetApartmentState(ApartmentState.STA);
            m_UiThread.IsBackground = true;
            m_UiThread.Start();
            Assert.True(WaitFor(() => Program.GetMainForm() != null && Program.GetMainForm().IsHandleCreated, 60), "the main window did not open");
        }

        /// <summary>Runs an action on the UI thread and waits for it.</summary>
        public void Run(Action action)
        {
            Form.Invoke(action);
        }

        public T Get<T>(Func<T> func)
        {
            return (T)Form.Invoke(func);
        }

        /// <summary>Calls a private member of an object, as a control's event would.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
        }

        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>The activity log's entries of today from a second before the given time on.</summary>
        public static List<ActLogData> LoggedSince(DateTime start)
        {
            LinkedList<ActLogData> entries = new LinkedList<ActLogData>();
            ActFilter filter = new ActFilter();
            filter.date = DateTime.Today;
            filter.viewErrors = filter.viewRunTimes = filter.viewUser = filter.viewMisc = filter.viewConfig = true;
            ActivityLog.GetActivity(ref entries, ref filter);
            return entries.Where(e => e.date >= start.AddSeconds(-1)).ToList();
        }

        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                if (condition())
                    return true;
                Thread.Sleep(200);
            }
            return condition();
        }

        public void Dispose()
        {
            try { Run(() => Form.Close()); } catch { }
            m_UiThread.Join(10000);
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture> { }
}
