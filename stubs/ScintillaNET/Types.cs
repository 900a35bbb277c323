// Stand-in for the enums and event arguments of the ScintillaNET editor control (not served here):
// only the members the project uses.
using System;

namespace ScintillaNET
{
    /// <summary>
    /// The enum values here run from zero in declaration order, unlike ScintillaNET, where each
    /// Lexer member carries the native Scintilla lexer number.
    /// </summary>
    public enum Lexer { Null, Container, PhpScript, Html, Json, Cpp }

    public enum WrapMode { None, Word }

    public enum WhitespaceMode { Invisible, VisibleAlways }

    public enum Annotation { Hidden, Standard, Boxed }

    public enum MarginType { Symbol, RightText }

    public enum MarkerSymbol { LeftRect, BoxPlus, BoxMinus, BoxPlusConnected, BoxMinusConnected, VLine, LCorner, TCorner }

    [Flags]
    public enum UpdateChange { Selection = 2, VScroll = 4, HScroll = 8 }

    public class ModificationEventArgs : EventArgs
    {
        public int Position { get; }
        public int LinesAdded { get; }
        internal ModificationEventArgs(int position, int linesAdded) { Position = position; LinesAdded = linesAdded; }
    }

    public class InsertCheckEventArgs : EventArgs
    {
        public int Position { get; }
        public string Text { get; set; }
        internal InsertCheckEventArgs(int position, string text) { Position = position; Text = text; }
    }

    public class MarginClickEventArgs : EventArgs
    {
        public int Position { get; }
        internal MarginClickEventArgs(int position) { Position = position; }
    }

    public class StyleNeededEventArgs : EventArgs
    {
        public int Position { get; }
        internal StyleNeededEventArgs(int position) { Position = position; }
    }

    public class UpdateUIEventArgs : EventArgs
    {
        public UpdateChange Change { get; }
        internal UpdateUIEventArgs(UpdateChange change) { Change = change; }
    }
}
