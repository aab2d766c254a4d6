/*
 * Gathers the objects the Mother Brain flashback works on: Samus, the Mother Brain sprite, the
 * rinkas, the terrain, shared progression and demo input. Each is required to be non-null when the
 * flashback is built and is fixed after that.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.Intro;

internal sealed partial class IntroMotherBrainFlashback : IStateGraphNode
{
    public IntroMotherBrainFlashback(
        SamusState samus,
        IntroMotherBrainSpriteState motherBrain,
        IntroRinkaSystem rinkas,
        PlainTerrain terrain,
        SharedGameState progression,
        DemoInputState demoInput)
    {
        this.Samus = Ensure.NotNull(samus);
        this.MotherBrain = Ensure.NotNull(motherBrain);
        this.Rinkas = Ensure.NotNull(rinkas);
        this.Terrain = Ensure.NotNull(terrain);
        this.Progression = Ensure.NotNull(progression);
        this.DemoInput = Ensure.NotNull(demoInput);
    }

    internal SamusState Samus { get; }
    internal IntroMotherBrainSpriteState MotherBrain { get; }
    /// <summary>
    /// The only settable member, and the only one allowed to be null. It stays null until a system
    /// is assigned, so callers must check it first.
    /// </summary>
    internal IntroMotherBrainExplosionSystem? Explosions { get; set; }
    internal IntroRinkaSystem Rinkas { get; }
    internal PlainTerrain Terrain { get; }
    internal SharedGameState Progression { get; }
    internal DemoInputState DemoInput { get; }
}
