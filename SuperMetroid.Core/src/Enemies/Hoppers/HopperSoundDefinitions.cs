using SuperMetroid.Core.Audio;

namespace SuperMetroid.Core.Enemies.Hoppers;

/// <summary>
/// The Hoppers' sound triggers, named after the point in their animation cycle that plays each: they jump
/// as they launch (the Sidehopper's signature sound) and thud on landing.
/// </summary>
[StateGraphCatalog(ThawOrder = Order.References)]
internal static partial class HopperSoundDefinitions
{
    /// <summary>
    /// Both ids are read once, when this class first initializes. Hop plays at launch and Land on
    /// touchdown.
    /// </summary>
    internal static readonly SoundEffectId Hop = EnemySound.SidehopperJump;
    internal static readonly SoundEffectId Land = EnemySound.LowThud;
}
