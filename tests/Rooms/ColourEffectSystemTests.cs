/*
 * Checks ColourEffectSystem on two spore effects. A started effect keeps animating its colours on
 * each Step until the mini-boss flag in the inputs ends it. Starting an effect that is skipped
 * once the mini-boss is dead throws.
 */
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Tests.Rooms;

public class ColourEffectSystemTests
{
    private sealed class NoSamus : IRoomSamusAccess
    {
        /// <summary>
        /// Throws on any read, so a condition that touches Samus fails the test.
        /// </summary>
        public IRoomSamus Current => throw new InvalidOperationException("No condition here reads Samus.");
    }

    /// <summary>
    /// Only the mini-boss flag changes between calls. Height is 0 and no items are equipped.
    /// </summary>
    private static ColourEffectInputs Inputs(bool miniBossDefeated) => new()
    {
        SamusY = 0,
        EquippedItems = SamusEquipmentFlags.None,
        AreaMiniBossDefeated = miniBossDefeated,
        Samus = new NoSamus(),
    };

    [Fact]
    public void AnEffectRunsUntilItsConditionEndsIt()
    {
        ColourEffectSystem system = ColourEffectSystem.ForScreen();
        system.Start(ColourEffectId.SporeSpawnBlueBackgroundSpores, SamusEquipmentFlags.None);
        // Two steps with the mini-boss alive leave the blue spore colours animating.
        system.Step(Inputs(miniBossDefeated: false));
        system.Step(Inputs(miniBossDefeated: false));
        Assert.True(system.Animates(ColourEffectColours.BrinstarBlueSpores));

        // The first step that sees the mini-boss defeated stops the effect.
        system.Step(Inputs(miniBossDefeated: true));
        Assert.False(system.Animates(ColourEffectColours.BrinstarBlueSpores));
    }

    [Fact]
    public void StartingAnEffectSkippedOnceTheMiniBossIsDeadIsRefused()
    {
        ColourEffectSystem system = ColourEffectSystem.ForScreen();
        // The Spore Spawn effect refuses to start once the mini-boss is dead, while the Brinstar
        // spore effect starts anyway.
        Assert.Throws<InvalidOperationException>(() =>
            system.Start(ColourEffectId.SporeSpawnBlueBackgroundSpores, SamusEquipmentFlags.None, areaMiniBossDefeated: true));
        system.Start(ColourEffectId.BrinstarBlueBackgroundSpores, SamusEquipmentFlags.None, areaMiniBossDefeated: true);
    }
}
