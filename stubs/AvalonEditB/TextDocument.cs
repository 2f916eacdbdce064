// Stand-in for the editor's text document (AvalonEditB.Document), a package that can't be had here:
// a small working replacement over a string, with only the members that the project's code calls.
using System.Collections.Generic;

namespace AvalonEditB.Document
{
    /// <summary>A line of a document: its start and its end, without the line break.</summary>
    public sealed class DocumentLine
    {
        internal DocumentLine(int offset, int endOffset)
        {
            Offset = offset;
            EndOffset = endOffset;
        }

        public int Offset { get; }

        public int EndOffset { get; }
    }

    /// <summary>A text split into lines at "\r\n", "\n" or "\r".</summary>
    public sealed class TextDocument
    {
        private readonly string text;

        public TextDocument(string text)
        {
            this.text = text;
            var lines = new List<DocumentLine>();
            var start = 0;
            for (var i = 0; i < text.Length; i++)
            {
                if (text[i] == '\r' || text[i] == '\n')
                {
                    lines.Add(new DocumentLine(start, i));
                    if (text[i] == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                        i++;
                    start = i + 1;
                }
            }
            lines.Add(new DocumentLine(start, text.Length));
            Lines = lines;
        }

        /// <summary>The lines in order; the first is line 1.</summary>
        public IReadOnlyList<DocumentLine> Lines { get; }

        public char GetCharAt(int offset) => text[offset];

        public string GetText(int offset, int length) => text.Substring(offset, length);
    }
}
