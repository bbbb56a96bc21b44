// Stand-in for CefSharp's JavaScript binding: the repository of .NET objects a page may call by name.
using System;
using System.Collections.Generic;

namespace CefSharp
{
    public interface IJavascriptNameConverter
    {
    }

    public class JavascriptBindingEventArgs : EventArgs
    {
        public JavascriptBindingEventArgs(IJavascriptObjectRepository objectRepository, string objectName)
        {
            ObjectRepository = objectRepository;
            ObjectName = objectName;
        }

        public IJavascriptObjectRepository ObjectRepository { get; }
        public string ObjectName { get; }
    }

    public interface IJavascriptObjectRepository
    {
        event EventHandler<JavascriptBindingEventArgs> ResolveObject;
        IJavascriptNameConverter NameConverter { get; set; }
        void Register(string name, object objectToBind, bool isAsync);
    }

    // Member names are matched as written in .NET (no converter set).
    internal class JavascriptObjectRepository : IJavascriptObjectRepository
    {
        readonly Dictionary<string, object> mObjects = new Dictionary<string, object>();

        public event EventHandler<JavascriptBindingEventArgs> ResolveObject;
        public IJavascriptNameConverter NameConverter { get; set; }

        public void Register(string name, object objectToBind, bool isAsync)
        {
            lock (mObjects)
            {
                if (mObjects.ContainsKey(name))
                    throw new ArgumentException("An object is already registered with the name " + name, nameof(name));
                mObjects.Add(name, objectToBind);
            }
        }

        internal object Find(string name)
        {
            lock (mObjects)
                return mObjects.TryGetValue(name, out object obj) ? obj : null;
        }

        // What a page's bind request does: ask the application for any name not yet registered.
        internal bool Bind(string name)
        {
            if (Find(name) == null)
                ResolveObject?.Invoke(this, new JavascriptBindingEventArgs(this, name));
            return Find(name) != null;
        }
    }
}
