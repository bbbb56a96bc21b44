// Stand-in for the page side of CefSharp's JavaScript binding: runs page actions (bind NAME, call NAME.METHOD args)
// on a worker thread, as calls from a page reach bound .NET objects off the UI thread.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;

namespace CefSharp
{
    internal class PageActionRunner
    {
        readonly string mFile;
        readonly JavascriptObjectRepository mRepository;
        volatile bool mStop;

        internal PageActionRunner(string file, JavascriptObjectRepository repository)
        {
            mFile = file;
            mRepository = repository;
        }

        internal void Start()
        {
            new Thread(Run) { IsBackground = true, Name = "Page actions" }.Start();
        }

        internal void Stop()
        {
            mStop = true;
        }

        void Run()
        {
            string[] lines;
            try
            {
                lines = File.ReadAllLines(mFile);
            }
            catch (Exception ex)
            {
                PageOutput.WriteLine("error actions: " + ex.Message);
                return;
            }
            foreach (string raw in lines)
            {
                if (mStop)
                    return;
                string line = raw.Trim();
                if (line.Length > 0)
                    Execute(line);
            }
        }

        void Execute(string line)
        {
            int space = line.IndexOf(' ');
            string verb = space < 0 ? line : line.Substring(0, space);
            string rest = space < 0 ? "" : line.Substring(space + 1).TrimStart();
            if (verb == "bind")
            {
                bool bound = mRepository.Bind(rest);
                PageOutput.WriteLine(bound ? "bound " + rest : "error bind " + rest + ": no object was registered");
            }
            else if (verb == "call")
            {
                space = rest.IndexOf(' ');
                string target = space < 0 ? rest : rest.Substring(0, space);
                string argText = space < 0 ? "" : rest.Substring(space + 1).Trim();
                try
                {
                    PageOutput.WriteLine("result " + target + ": " + Call(target, argText));
                }
                catch (Exception ex)
                {
                    if (ex is TargetInvocationException && ex.InnerException != null)
                        ex = ex.InnerException;
                    PageOutput.WriteLine("error " + target + ": " + ex.Message);
                }
            }
            else
                PageOutput.WriteLine("error " + line + ": unknown action");
        }

        string Call(string target, string argText)
        {
            int dot = target.LastIndexOf('.');
            if (dot <= 0)
                throw new FormatException("expected NAME.METHOD");
            string name = target.Substring(0, dot), methodName = target.Substring(dot + 1);
            object obj = mRepository.Find(name) ?? throw new InvalidOperationException("no object is bound as " + name);
            // Unlike CefSharp, which passes each JavaScript argument to the bound method, a call
            // here carries at most one argument: the rest of the line, unquoted if it starts with
            // a double quote, then converted to the type of the first public method that has the
            // right name and number of parameters.
            object[] args = argText.Length == 0 ? new object[0] : new object[] { argText.StartsWith("\"") ? Unquote(argText) : argText };
            MethodInfo method = obj.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == methodName && m.GetParameters().Length == args.Length)
                ?? throw new MissingMethodException(obj.GetType().Name, methodName);
            if (args.Length == 1)
                args[0] = Convert.ChangeType(args[0], method.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture);
            object result = method.Invoke(obj, args);
            if (method.ReturnType == typeof(void))
                return "(void)";
            return result == null ? "null" : Convert.ToString(result, CultureInfo.InvariantCulture);
        }

        // A double-quoted string; \" and \\ are escapes, any other backslash stays as written.
        static string Unquote(string text)
        {
            var sb = new StringBuilder();
            for (int i = 1; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\\' && i + 1 < text.Length && (text[i + 1] == '"' || text[i + 1] == '\\'))
                    sb.Append(text[++i]);
                else if (c == '"')
                    return sb.ToString();
                else
                    sb.Append(c);
            }
            throw new FormatException("unterminated string");
        }
    }
}
