// Stand-in for the CAD host's managed SDK (RhinoCommon): command results and the command and
// undo/redo events.
using System;

namespace Rhino.Commands
{
    /// <summary>
    /// Only three results exist here. RhinoCommon's Result also has Cancel (1) and further values.
    /// </summary>
    public enum Result
    {
        Success = 0,
        Nothing = 2,
        Failure = 3,
    }

    public class CommandEventArgs : EventArgs
    {
        internal CommandEventArgs(string englishName, RhinoDoc doc, Result result)
        {
            CommandEnglishName = englishName;
            Document = doc;
            CommandResult = result;
        }

        public string CommandEnglishName { get; }
        public RhinoDoc Document { get; }
        public Result CommandResult { get; }
    }

    public class UndoRedoEventArgs : EventArgs
    {
        internal enum Kind
        {
            BeginRecording,
            EndRecording,
            BeginUndo,
            EndUndo,
            BeginRedo,
            EndRedo,
        }

        private readonly Kind m_kind;

        internal UndoRedoEventArgs(Kind kind)
        {
            m_kind = kind;
        }

        /// <summary>
        /// Only the end flags are exposed here. The host's undo/redo arguments also offer
        /// IsBeginRecording, IsBeginUndo and IsBeginRedo.
        /// </summary>
        public bool IsEndRecording => m_kind == Kind.EndRecording;
        public bool IsEndUndo => m_kind == Kind.EndUndo;
        public bool IsEndRedo => m_kind == Kind.EndRedo;
    }

    public abstract class Command
    {
        public static event EventHandler<CommandEventArgs> BeginCommand;
        public static event EventHandler<CommandEventArgs> EndCommand;
        public static event EventHandler<UndoRedoEventArgs> UndoRedo;

        // Runs a command body in the document: BeginCommand, one undo record around the body, EndCommand with its result.
        public static Result Run(string englishName, RhinoDoc doc, Func<RhinoDoc, Result> body)
        {
            BeginCommand?.Invoke(null, new CommandEventArgs(englishName, doc, Result.Nothing));
            uint record = doc.BeginUndoRecord(englishName);
            Result result;
            try
            {
                result = body(doc);
            }
            finally
            {
                doc.EndUndoRecord(record);
            }
            EndCommand?.Invoke(null, new CommandEventArgs(englishName, doc, result));
            return result;
        }

        internal static void RaiseUndoRedo(UndoRedoEventArgs e) => UndoRedo?.Invoke(null, e);
    }
}
