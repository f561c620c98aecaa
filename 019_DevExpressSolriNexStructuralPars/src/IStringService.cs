using System;
using DevExpress.SolriNex.Text;

namespace DevExpress.SolriNex.StructuralParser
{
	/// <summary>
	/// Use this interface to access string related services provided by the Source Model subsystem.
	/// To obtain the service, call the SolriNex.Source.GetService(Type) method.
	/// </summary>
	public interface IStringService
	{
        /// <summary>
        /// Determines whether the specified value is null or empty.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>
        /// 	<c>True</c> if the specified value is null or empty; otherwise, <c>False</c>.
        /// </returns>
        bool IsNullOrEmpty(string value);
        /// <summary>
        /// Splits the lines.
        /// </summary>
        /// <param name="text">The text.</param>
        string[] SplitLines(string text);
        /// <summary>
        /// Determines whether the string ends with a line terminator.
        /// </summary>
        /// <param name="s">The string.</param>
        /// <returns>
        /// 	<c>True</c> if the string ends with a line terminator; otherwise, <c>False</c>.
        /// </returns>
        bool EndsWithLineTerminator(string s);
        /// <summary>
        /// Determines whether the string ends with a line terminator. If so, it returns its index.
        /// </summary>
        /// <param name="s">The string.</param>
        int GetLastLineTerminatorIndex(string s);
        /// <summary>
        /// Determines whether the string ends with a line terminator. If so, it returns it.
        /// </summary>
        /// <param name="s">The string.</param>
        TagText GetLastLineTerminator(string s);
        /// <summary>
        /// Gets the length of the line.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="line">The line.</param>
        int GetLineLength(string text, int line);
        /// <summary>
        /// Counts the lines.
        /// </summary>
        /// <param name="text">The text.</param>
        int CountLines(string text);
        /// <summary>
        /// Splits the lines.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="removeLastIfEmpty">if set to <c>true</c> [remove last if empty].</param>
        string[] SplitLines(string text, bool removeLastIfEmpty);
        /// <summary>
        /// Splits the code line.
        /// </summary>
        /// <param name="textLine">The text line.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="leftText">The left text.</param>
        /// <param name="rightText">The right text.</param>
        void SplitCodeLine(string textLine, int offset, out string leftText, out string rightText);
        /// <summary>
        /// Gets the text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="r">The r.</param>
        string GetText(string text, SourceRange r);
        /// <summary>
        /// Fills the array.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="length">The length.</param>
        string[] FillArray(string text, int length);
        /// <summary>
        /// Sets the text.
        /// </summary>
        /// <param name="fileText">The file text.</param>
        /// <param name="ranges">The ranges.</param>
        /// <param name="text">The text.</param>
        string SetText(string fileText, SourceRange[] ranges, string text);
        /// <summary>
        /// Sets the text.
        /// </summary>
        /// <param name="fileText">The file text.</param>
        /// <param name="ranges">The ranges.</param>
        /// <param name="text">The text.</param>
        /// <param name="newRanges">The new ranges.</param>
        string SetText(string fileText, SourceRange[] ranges, string text, out SourceRange[] newRanges);
        /// <summary>
        /// Removes the text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="statPoint">The stat point.</param>
        /// <param name="endPoint">The end point.</param>
        string RemoveText(string text, SourcePoint statPoint, SourcePoint endPoint);
        /// <summary>
        /// Pastes the text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="line">The line.</param>
        /// <param name="offset">The offset.</param>
        /// <param name="value">The value.</param>
        string PasteText(string text, int line, int offset, string value);
        /// <summary>
        /// Pastes the text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="pastePoint">The paste point.</param>
        /// <param name="value">The value.</param>
        string PasteText(string text, SourcePoint pastePoint, string value);
        /// <summary>
        /// To the source range.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="startIndex">The start index.</param>
        /// <param name="endIndex">The end index.</param>
        SourceRange ToSourceRange(string text, int startIndex, int endIndex);
        /// <summary>
        /// To the source point.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="index">The index.</param>
        SourcePoint ToSourcePoint(string text, int index);
        /// <summary>
        /// To the index.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="point">The point.</param>
        int ToIndex(string text, SourcePoint point);
        /// <summary>
        /// Removes the text tags.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="startTag">The start tag.</param>
        /// <param name="endTag">The end tag.</param>
        TagText[] RemoveTextTags(ref string value, string startTag, string endTag);
        /// <summary>
        /// Gets the closing white space char count.
        /// </summary>
        /// <param name="text">The text.</param>
        int GetClosingWhiteSpaceCharCount(string text);
        /// <summary>
        /// Removes the last line terminator.
        /// </summary>
        /// <param name="s">The string.</param>
        string RemoveLastLineTerminator(string s);
    }
}
