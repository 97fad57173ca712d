// Stand-in for Silverlight's HTML bridge (System.Windows.Browser): the hosting page's window, its query string and
// script members, and the objects registered for page script. The host loads the page through the plug-in and
// sets its script functions as Func<object[], object> properties.
using System;
using System.Collections.Generic;

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        internal static readonly Dictionary<string, object> ScriptableObjects = new Dictionary<string, object>();

        public static ScriptObject Window { get; private set; }

        public static HtmlDocument Document { get; private set; }

        public static void RegisterScriptableObject(string scriptKey, object instance)
        {
            // This stub stores any object under the key without checking it, whereas Silverlight's
            // RegisterScriptableObject throws ArgumentException when the instance's type has no
            // scriptable members.
            ScriptableObjects[scriptKey] = instance;
        }

        internal static void Load(string query)
        {
            Window = new ScriptObject();
            Document = new HtmlDocument(query);
            ScriptableObjects.Clear();
        }
    }

    public class ScriptObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        // A property that the page lacks reads as null.
        public object GetProperty(string name)
        {
            object value;
            properties.TryGetValue(name, out value);
            return value;
        }

        public void SetProperty(string name, object value)
        {
            properties[name] = value;
        }

        public object Invoke(string name, params object[] args)
        {
            Func<object[], object> function = GetProperty(name) as Func<object[], object>;
            if (function == null)
            {
                throw new InvalidOperationException("Failed to Invoke: " + name + ".");
            }
            return function(args);
        }
    }

    public class HtmlDocument
    {
        public HtmlDocument(string query)
        {
            QueryString = new HtmlQueryString(query);
        }

        public HtmlQueryString QueryString { get; private set; }
    }

    // The page URL's query parameters, unescaped. A parameter that the URL lacks reads as null.
    public class HtmlQueryString : Dictionary<string, string>
    {
        public HtmlQueryString(string query)
        {
            foreach (string pair in query.TrimStart('?').Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = pair.Split(new char[] { '=' }, 2);
                base[Uri.UnescapeDataString(parts[0])] = parts.Length > 1 ? Uri.UnescapeDataString(parts[1]) : "";
            }
        }

        public new string this[string key]
        {
            get
            {
                string value;
                TryGetValue(key, out value);
                return value;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event)]
    public sealed class ScriptableMemberAttribute : Attribute
    {
    }

    public sealed class HtmlPopupWindowOptions
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public int Top { get; set; }
        public int Left { get; set; }
        public bool Scrollbars { get; set; }
        public bool Resizeable { get; set; }
        public bool Directories { get; set; }
        public bool Location { get; set; }
        public bool Menubar { get; set; }
        public bool Status { get; set; }
        public bool Toolbar { get; set; }
    }
}
