/*
 * Declares two internal attribute types, visible only inside this assembly, in the
 * Microsoft.CodeAnalysis and System.Runtime.CompilerServices namespaces.
 */
using System;

namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : System.Attribute
    {
        public EmbeddedAttribute() { }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Applies to modules only, at most once and not inherited; the constructor stores its argument
    /// in the read-only Version field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class RefSafetyRulesAttribute : Attribute
    {
        public readonly int Version;

        public RefSafetyRulesAttribute(int version) => this.Version = version;
    }
}
