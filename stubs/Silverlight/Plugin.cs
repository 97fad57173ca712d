// Stand-in for the Silverlight plug-in itself, the part that no Silverlight type shows: it loads the hosting page,
// creates the application, runs the UI thread, lets page script call the registered objects, and records the
// message boxes and child windows that it shows.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;

namespace Silverlight
{
    public static class Plugin
    {
        private static UiThread uiThread = new UiThread();

        public static readonly List<string> MessageBoxes = new List<string>();

        public static readonly List<ChildWindow> Windows = new List<ChildWindow>();

        /// <summary>
        /// Loads the page with the query, such as "?ID=...&amp;data=...", and an Xrm.Page.context whose
        /// getClientUrl gives clientUrl. The host sets the page's other script functions on HtmlPage.Window.
        /// </summary>
        public static void Load(string query, string clientUrl)
        {
            uiThread = new UiThread();
            MessageBoxes.Clear();
            Windows.Clear();
            HtmlPage.Load(query);
            ScriptObject context = new ScriptObject();
            context.SetProperty("getClientUrl", new Func<object[], object>(args => clientUrl));
            ScriptObject page = new ScriptObject();
            page.SetProperty("context", context);
            ScriptObject xrm = new ScriptObject();
            xrm.SetProperty("Page", page);
            HtmlPage.Window.SetProperty("Xrm", xrm);
        }

        /// <summary>
        /// Creates the application and raises its Startup on the UI thread, then runs until nothing is pending.
        /// </summary>
        public static T Start<T>() where T : Application, new()
        {
            T application = null;
            Run(() =>
            {
                application = new T();
                application.OnStartup();
            });
            return application;
        }

        /// <summary>
        /// Runs work on the UI thread, then every callback posted to it, such as service completions, until
        /// nothing is queued and no asynchronous operation is outstanding.
        /// </summary>
        public static void Run(Action work)
        {
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(uiThread);
            try
            {
                uiThread.Post(state => work(), null);
                uiThread.RunUntilIdle();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        /// <summary>
        /// What page script does with control.Content.scriptKey.memberName(args): calls a [ScriptableMember]
        /// method of an object registered with HtmlPage.RegisterScriptableObject.
        /// </summary>
        public static object CallScriptable(string scriptKey, string memberName, params object[] args)
        {
            object instance = HtmlPage.ScriptableObjects[scriptKey];
            MethodInfo method = instance.GetType().GetMethod(memberName);
            if (method == null || !method.IsDefined(typeof(ScriptableMemberAttribute), false))
            {
                throw new InvalidOperationException(memberName + " is not a scriptable member of " + scriptKey + ".");
            }
            return method.Invoke(instance, args);
        }

        // The plug-in's UI thread: one thread runs the posted callbacks in order. Asynchronous operations
        // report their start and end here, so the loop knows a completion is still to come.
        private sealed class UiThread : SynchronizationContext
        {
            private readonly Queue<KeyValuePair<SendOrPostCallback, object>> queue = new Queue<KeyValuePair<SendOrPostCallback, object>>();
            private int outstanding;

            public override void Post(SendOrPostCallback d, object state)
            {
                lock (queue)
                {
                    queue.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));
                    Monitor.Pulse(queue);
                }
            }

            public override void OperationStarted()
            {
                lock (queue)
                {
                    outstanding++;
                }
            }

            public override void OperationCompleted()
            {
                lock (queue)
                {
                    outstanding--;
                    Monitor.Pulse(queue);
                }
            }

            public void RunUntilIdle()
            {
                while (true)
                {
                    KeyValuePair<SendOrPostCallback, object> callback;
                    lock (queue)
                    {
                        while (queue.Count == 0)
                        {
                            if (outstanding == 0)
                            {
                                return;
                            }
                            Monitor.Wait(queue);
                        }
                        callback = queue.Dequeue();
                    }
                    callback.Key(callback.Value);
                }
            }
        }
    }
}
