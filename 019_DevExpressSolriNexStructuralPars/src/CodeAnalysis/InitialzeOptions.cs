/*
 * Defines a three-state return tracking value and combinable flags that select literal or null
 * initializers.
 */
using System;

namespace DevExpress.SolriNex.StructuralParser.CodeAnalysis {

    public enum ReturnState {
        None,
        PossiblyReturned,
        Returned
    }

    [Flags]
    public enum InitialzeOptions {
        None = 0,
        UseLiteralInitializer = 0x1,
        /// <summary>
        /// The two flags are distinct bits, so both can be set at once, giving 0x3.
        /// </summary>
        UseNullInitializer = 0x2,
    }

}
