/*
 * Exposes code style settings: whether default access modifiers are suppressed, one formatting
 * switch per kind of editing action, a visibility per member kind, prefixes and suffixes for
 * locals, parameters and fields, and the formatting service. The seven obsolete *Scope properties
 * are hidden from the editor. Each one's Obsolete message names a Scope* replacement of the same
 * MemberVisibility type, so new code should read the Scope* members.
 */
namespace DevExpress.ZenmeRix.CodeStyle {
    using DevExpress.SolriNex.StructuralParser;
    using DevExpress.SolriNex.StructuralParser.CodeStyle.Formatting;
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;

    public interface ICodeStyleServices
    {
        #region formatting options

        /// <summary>
        /// The suppression justification says removing this member would be a breaking change, so
        /// it stays in the interface, hidden and obsolete. The same pattern repeats for the six
        /// properties below it.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Breaking change"),
        EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use ScopeField instead.")]
        MemberVisibility FieldScope { get; }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Breaking change"),
        EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use ScopeConstant instead.")]
        MemberVisibility ConstantScope { get; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification="Breaking change")]
        [Obsolete("Use ScopeMethod instead.")]
        MemberVisibility MethodScope { get; }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Breaking change"),
        EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use ScopeProperty instead.")]
        MemberVisibility PropertyScope { get; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Breaking change")]
        [Obsolete("Use ScopeEvent instead.")]
        MemberVisibility EventScope { get; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Breaking change")]
        [Obsolete("Use ScopeType instead.")]
        MemberVisibility TypeScope { get; }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Breaking change"),
        EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use ScopeNestedType instead.")]
        MemberVisibility NestedTypeScope { get; }

        /// <summary>
        /// Each Format* flag below is an independent bool, so an implementation can turn formatting
        /// on for one editing action and leave it off for another.
        /// </summary>
        bool SuppressDefaultAccessModifiers { get; }
        bool FormatTemplate { get; }
        bool FormatSmartPaste { get; }
        bool FormatDuplicateLine { get; }
        bool FormatMultiLineEmbedding { get; }
        bool FormatSingleLineEmbedding { get; }
        bool FormatAutoDeclaration { get; }
        bool FormatCodeLibraryClip { get; }
        bool FormatRefactoring { get; }
        bool FormatSelectionInversion { get; }

        /// <summary>
        /// Replacements for the obsolete *Scope properties above: ScopeField for FieldScope,
        /// ScopeConstant for ConstantScope, and so on for each member kind.
        /// </summary>
        MemberVisibility ScopeField { get; }
        MemberVisibility ScopeConstant { get; }
        MemberVisibility ScopeMethod { get; }
        MemberVisibility ScopeProperty { get; }
        MemberVisibility ScopeEvent { get; }
        MemberVisibility ScopeType { get; }
        MemberVisibility ScopeNestedType { get; }

        #endregion

        #region naming conventions
        /// <summary>
        /// Affix settings come in prefix and suffix pairs, one pair each for locals, parameters and
        /// fields, and they are plain strings read alongside the HasXStyle checks below.
        /// </summary>
        string PrefixLocal { get; }
        string SuffixLocal { get; }
        string PrefixParam { get; }
        string SuffixParam { get; }
        string PrefixField { get; }
        string SuffixField { get; }

        /// <summary>
        /// Each check takes a candidate name and returns whether it follows the style for that kind
        /// of symbol; the matching rule belongs to the implementation.
        /// </summary>
        bool HasLocalStyle(string name);
        bool HasFieldStyle(string name);
        bool HasParamStyle(string name);
        #endregion

        /// <summary>
        /// The formatting service is reached through this interface alongside the options above, so
        /// one object supplies both settings and formatting.
        /// </summary>
        IFormattingService Formatting { get; }
    }
}
