/*
 * Combinable flags choosing local and type resolution; setting both ResolveLocals and ResolveTypes
 * gives 0x3.
 */
using System;
using EnvDTE;
using VSLangProj;
using VSLangProj80;
using DevExpress.ZenmeRix.AssemblyResolver;
using DevExpress.SolriNex.Common;
using DevExpress.SolriNex.StructuralParser.CodeAnalysis;

namespace DevExpress.SolriNex.StructuralParser
{
    [Flags]
    public enum ScopeReferencesFlags
    {
        None = 0,
        ResolveLocals = 0x1,
        ResolveTypes = 0x2,
    }
}
