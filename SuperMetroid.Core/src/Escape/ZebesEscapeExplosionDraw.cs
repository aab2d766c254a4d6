namespace SuperMetroid.Core.Escape;

using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core;

/// <summary>
/// How an escape explosion's draw resolves: either a named explosion
/// definition is drawn, or the block is left as it was.
/// </summary>
internal abstract partial record ZebesEscapeExplosionDraw : IStateGraphNode
{
    /// <summary>
    /// The private constructor lets only the nested records derive, so Named and LeftOpen are the
    /// only cases a match needs to handle.
    /// </summary>
    private ZebesEscapeExplosionDraw()
    {
    }

    /// <summary>
    /// The draw of the given explosion definition.
    /// </summary>
    internal sealed partial record Named(ZebesEscapeExplosionDefinition Explosion) : ZebesEscapeExplosionDraw;

    /// <summary>
    /// No explosion is drawn, so the block keeps what it had.
    /// </summary>
    internal sealed partial record LeftOpen : ZebesEscapeExplosionDraw
    {
        private LeftOpen()
        {
        }

        /// <summary>
        /// The single shared value; the private constructor allows no other instance.
        /// </summary>
        internal static LeftOpen Instance { get; } = new();
    }
}
