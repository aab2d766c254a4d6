/*
 * Wraps each Mother Brain room colour set in an InstalledColourRows with fixed counts and a label;
 * the constructor fills all seven readonly fields, which cannot be reassigned afterwards.
 */
using SuperMetroid.AssetExtraction.Artwork;
using Core = SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Bosses.MotherBrain.Artwork;

public sealed partial class MotherBrainRoomColorPresentation
{
    internal readonly InstalledColourRows flash, finalRoom;
    internal readonly InstalledColourRows phaseTwoAttack, phaseTwoRearLeg;
    internal readonly InstalledColourRows initialGlassShard, initialTubeProjectile;
    internal readonly InstalledColourRows recoveryLights;

    internal MotherBrainRoomColorPresentation(MotherBrainRoomColours colours)
    {
        // Flash and recovery lights pass two numbers before the label, so they use a different
        // InstalledColourRows constructor from the other five sets.
        flash = new(colours.Flash, 14,
            24, "Mother Brain room flash");
        finalRoom = new(colours.FinalRoom, 24,
            "Mother Brain final room");
        // Attack and rear leg share PhaseTwoColors, so changing that constant resizes both; the
        // room-entry pair shares InitialColors the same way.
        phaseTwoAttack = new(colours.PhaseTwoAttack, MotherBrainRoomColorGeometry.PhaseTwoColors,
            "Mother Brain phase-two attack");
        phaseTwoRearLeg = new(colours.PhaseTwoRearLeg, MotherBrainRoomColorGeometry.PhaseTwoColors,
            "Mother Brain phase-two rear leg");
        initialGlassShard = new(
            colours.InitialGlassShard,
            MotherBrainRoomColorGeometry.InitialColors,
            "Mother Brain room-entry glass shard");
        initialTubeProjectile = new(
            colours.InitialTubeProjectile,
            MotherBrainRoomColorGeometry.InitialColors,
            "Mother Brain room-entry tube projectile");
        recoveryLights = new(colours.RecoveryLights,
            7,
            28, "Mother Brain room-light recovery");
    }
}
