/*
 * Holds a fixed, ordered table of intro discovery-actor frames and registers that type with the
 * state graph. The table has sixteen egg frames, from intact through rocking, cracking and
 * hatching to the remnant frames, followed by three confused-baby frames. Each entry pairs a
 * string key with a CinematicSpritePose and a number. Registration gives the class a name and
 * declares a sequence of CinematicSpriteFrameDefinition.
 */
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

/// <summary>
/// Extracted ROM actor poses for the intro discovery: egg states followed by
/// confused-baby poses.
/// </summary>
internal static partial class IntroDiscoveryActorSpriteDefinitions {
    /// <summary>
    /// The auto-property initializer builds the list once for the type, and the order of entries is
    /// kept: egg frames run from index 0 to 15 and baby frames from 16 to 18. Code that counts on
    /// the egg entries coming before the baby entries needs this order kept when entries are
    /// inserted.
    /// </summary>
    internal static IReadOnlyList<CinematicSpriteFrameDefinition> Frames { get; } =
    [
        // egg: intact, side rocking, cracking, hatched, then dome remnant frames.
        new("egg-intact", CinematicSpritePose.EggIntact, 6),
        new("egg-rocking-left", CinematicSpritePose.EggRockingLeft, 9),
        new("egg-rocking-right", CinematicSpritePose.EggRockingRight, 9),
        new("egg-cracking-upper-left", CinematicSpritePose.EggCrackingUpperLeft, 9),
        new("egg-cracking-top", CinematicSpritePose.EggCrackingTop, 9),
        new("egg-cracking-left", CinematicSpritePose.EggCrackingLeft, 9),
        new("egg-cracking-upper-right", CinematicSpritePose.EggCrackingUpperRight, 9),
        new("egg-cracking-right", CinematicSpritePose.EggCrackingRight, 9),
        new("egg-hatched", CinematicSpritePose.EggHatched, 9),
        new("egg-remnant-dome-sagging", CinematicSpritePose.EggRemnantDomeSagging, 3),
        new("egg-remnant-dome-falling", CinematicSpritePose.EggRemnantDomeFalling, 3),
        new("egg-remnant-dome-crumbling", CinematicSpritePose.EggRemnantDomeCrumbling, 3),
        new("egg-remnant-ribs-bared", CinematicSpritePose.EggRemnantRibsBared, 3),
        new("egg-remnant-ribs-shifting", CinematicSpritePose.EggRemnantRibsShifting, 3),
        new("egg-remnant-ribs-settling", CinematicSpritePose.EggRemnantRibsSettling, 3),
        new("egg-remnant-settled", CinematicSpritePose.EggRemnantSettled, 3),
        // confused baby: body-wide stretch, round and squash poses.
        new("confused-baby-stretched", CinematicSpritePose.ConfusedBabyStretched, 1),
        new("confused-baby-round", CinematicSpritePose.ConfusedBabyRound, 1),
        new("confused-baby-squashed", CinematicSpritePose.ConfusedBabySquashed, 1),
    ];

    /// <summary>
    /// Like the record's registration, this proceeds only when Begin returns true. Because the
    /// class is static, it registers a name and a sequence shape rather than a node with a writer
    /// and a reader.
    /// </summary>
    internal static void __StateRegister(SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(IntroDiscoveryActorSpriteDefinitions)))
        {
            return;
        }

        __registry.Name(typeof(IntroDiscoveryActorSpriteDefinitions), new SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Frontend.Intro.Artwork.IntroDiscoveryActorSpriteDefinitions"));
        // Declares CinematicSpriteFrameDefinition as a sequence element type, matching the element
        // type of Frames.
        __registry.Sequence<CinematicSpriteFrameDefinition>();
    }
}
