// A plain stand-in for the parser engine's element model: positions and ranges in source text
// (line and offset, both from 1; an empty point is 0, 0). No parser: hand-built trees set them.
using System;

namespace DevExpress.SolriNex.StructuralParser {
	public struct SourcePoint : IComparable<SourcePoint> {
		public static readonly SourcePoint Empty = new SourcePoint(0, 0);
		readonly int _Line, _Offset;
		public SourcePoint(int line, int offset) { _Line = line; _Offset = offset; }
		public int Line { get { return _Line; } }
		public int Offset { get { return _Offset; } }
		public bool IsEmpty { get { return _Line == 0 && _Offset == 0; } }
		public int CompareTo(SourcePoint other) { return _Line != other._Line ? _Line.CompareTo(other._Line) : _Offset.CompareTo(other._Offset); }
		public static bool operator <(SourcePoint a, SourcePoint b) { return a.CompareTo(b) < 0; }
		public static bool operator >(SourcePoint a, SourcePoint b) { return a.CompareTo(b) > 0; }
		public static bool operator <=(SourcePoint a, SourcePoint b) { return a.CompareTo(b) <= 0; }
		public static bool operator >=(SourcePoint a, SourcePoint b) { return a.CompareTo(b) >= 0; }
		public static bool operator ==(SourcePoint a, SourcePoint b) { return a.CompareTo(b) == 0; }
		public static bool operator !=(SourcePoint a, SourcePoint b) { return a.CompareTo(b) != 0; }
		public override bool Equals(object obj) { return obj is SourcePoint && this == (SourcePoint)obj; }
		public override int GetHashCode() { return _Line * 1000 + _Offset; }
		public override string ToString() { return "(" + _Line + "," + _Offset + ")"; }
	}
	public struct SourceRange {
		public static readonly SourceRange Empty = new SourceRange();
		readonly SourcePoint _Start, _End;
		public SourceRange(SourcePoint start, SourcePoint end) { _Start = start; _End = end; }
		public SourceRange(int startLine, int startOffset, int endLine, int endOffset)
			: this(new SourcePoint(startLine, startOffset), new SourcePoint(endLine, endOffset)) { }
		public SourcePoint Start { get { return _Start; } }
		public SourcePoint End { get { return _End; } }
		public bool IsEmpty { get { return _Start.IsEmpty && _End.IsEmpty; } }
		public bool Contains(SourcePoint point) { return point >= _Start && point <= _End; }
		public bool Contains(SourceRange range) { return Contains(range.Start) && Contains(range.End); }
		public bool StartsBefore(int line, int offset) { return _Start < new SourcePoint(line, offset); }
		public bool StartsAfter(int line, int offset) { return _Start > new SourcePoint(line, offset); }
		public bool EndsBefore(int line, int offset) { return _End < new SourcePoint(line, offset); }
		public SourceRange ToSourceRange() { return this; }
		public static bool operator ==(SourceRange a, SourceRange b) { return a._Start == b._Start && a._End == b._End; }
		public static bool operator !=(SourceRange a, SourceRange b) { return !(a == b); }
		public override bool Equals(object obj) { return obj is SourceRange && this == (SourceRange)obj; }
		public override int GetHashCode() { return _Start.GetHashCode() ^ _End.GetHashCode(); }
		public override string ToString() { return _Start + "-" + _End; }
	}
	/// <summary>A point as the text buffer gives it; the same line and offset as a SourcePoint.</summary>
	public struct TextPoint {
		readonly SourcePoint _Point;
		public TextPoint(SourcePoint point) { _Point = point; }
		public int Line { get { return _Point.Line; } }
		public int Offset { get { return _Point.Offset; } }
		public static implicit operator SourcePoint(TextPoint point) { return point._Point; }
		public static implicit operator TextPoint(SourcePoint point) { return new TextPoint(point); }
	}
	/// <summary>A range as the text buffer gives it; the same start and end as a SourceRange.</summary>
	public struct TextRange {
		readonly SourceRange _Range;
		public TextRange(SourceRange range) { _Range = range; }
		public TextRange(TextPoint start, TextPoint end) { _Range = new SourceRange(start, end); }
		public TextPoint Start { get { return _Range.Start; } }
		public TextPoint End { get { return _Range.End; } }
		public bool IsEmpty { get { return _Range.IsEmpty; } }
		public bool Contains(TextPoint point) { return _Range.Contains(point); }
		public SourceRange ToSourceRange() { return _Range; }
		public static implicit operator SourceRange(TextRange range) { return range._Range; }
		public static implicit operator TextRange(SourceRange range) { return new TextRange(range); }
		public static bool operator ==(TextRange a, TextRange b) { return a._Range == b._Range; }
		public static bool operator !=(TextRange a, TextRange b) { return a._Range != b._Range; }
		public override bool Equals(object obj) { return obj is TextRange && this == (TextRange)obj; }
		public override int GetHashCode() { return _Range.GetHashCode(); }
	}
}
