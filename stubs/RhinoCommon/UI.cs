// Stand-in for the CAD host's managed SDK (RhinoCommon): dialogs, answered from a queue of
// answers that the host fills in.
using System.Collections.Generic;

namespace Rhino.UI
{
    public static class Dialogs
    {
        // Each dialog shown takes the next answer; with none left it is cancelled.
        public static Queue<string> Answers { get; } = new Queue<string>();

        public static bool ShowEditBox(string title, string message, string defaultText, bool multiline, out string text)
        {
            if (Answers.Count == 0)
            {
                text = defaultText;
                return false;
            }
            text = Answers.Dequeue();
            return true;
        }
    }
}
