using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.AssetExtraction.World.Artwork;

/// <summary>The frames of Ridley's main body that the encounter gallery draws.</summary>
internal static partial class RidleyMainBodyFrameDefinitions
{
    /// <summary>The frames drawn whole, with no moving part of their own.</summary>
    internal static partial class Rigid
    {
        /// <summary>The tail lying at rest, drawn from the Ridley tail's row (<see cref="EncounterFrameDefinitions.DrawnInRowOf"/>).</summary>
        internal const EnemyFrameId RestingTail = EnemyFrameId.RidleyRestingTail;
    }
}
