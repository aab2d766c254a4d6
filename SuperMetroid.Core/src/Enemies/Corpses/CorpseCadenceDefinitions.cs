using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Enemies.Corpses;

/// <summary>
/// How often a corpse's dust sound comes due: every eighth enemy pass.
/// </summary>
internal static partial class CorpseCadenceDefinitions
{
    /// <summary>
    /// Due on one enemy pass in eight; CorpseRowDust.Spawn checks it against the pass count it is
    /// given.
    /// </summary>
    internal static readonly UpdateCadence DustSound = new(8, 0);
}
