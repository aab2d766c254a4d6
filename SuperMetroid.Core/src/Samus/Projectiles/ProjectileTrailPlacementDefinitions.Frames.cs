/*
 * Holds the frame tables for placing a beam's trail on its projectile. Each private array is built
 * once, when the type initializes, by SamusProjectileLists.Frames from a hex start value and a
 * count. The four internal fields at the end are the lookup tables read elsewhere. Their key and
 * value types chain: a ProjectileTrailChoice keys Families, a family keys Lists, a direction map
 * there gives a ProjectileTrailPlacementList, and that list keys PlacementsByList to find the
 * ProjectileTrailPlacement for a SamusProjectileFrameId. Static field initializers run before any
 * static constructor body, so code there can read these arrays.
 */
using System.Collections.Frozen;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Frame-animation definitions that map the secondary beam trail onto the projectile body.
/// </summary>
internal static partial class ProjectileTrailPlacementDefinitions
{
    /// <summary>
    /// The wave arrays come in pairs of lobe stages, with an Opposite twin for each of the near,
    /// midway, far and peak lobes. readonly fixes only the array reference. Elements stay writable,
    /// and each array is one shared instance, so writing an element changes it for every reader.
    /// </summary>
    private static readonly SamusProjectileFrameId[] WaveCentreFrames = SamusProjectileLists.Frames(0x4DB0aD, 9);
    private static readonly SamusProjectileFrameId[] WaveNearLobeFrames = SamusProjectileLists.Frames(0x4DB0bF, 5);
    private static readonly SamusProjectileFrameId[] WaveMidwayLobeFrames = SamusProjectileLists.Frames(0x4DB0e3, 7);
    private static readonly SamusProjectileFrameId[] WaveFarLobeFrames = SamusProjectileLists.Frames(0x4DB157, 5);
    private static readonly SamusProjectileFrameId[] WavePeakLobeFrames = SamusProjectileLists.Frames(0x4DB179, 7);
    private static readonly SamusProjectileFrameId[] WaveNearLobeOppositeFrames = SamusProjectileLists.Frames(0x4DB190, 5);
    private static readonly SamusProjectileFrameId[] WaveMidwayLobeOppositeFrames = SamusProjectileLists.Frames(0x4DB1b4, 7);
    private static readonly SamusProjectileFrameId[] WaveFarLobeOppositeFrames = SamusProjectileLists.Frames(0x4DB22c, 5);
    private static readonly SamusProjectileFrameId[] WavePeakLobeOppositeFrames = SamusProjectileLists.Frames(0x4DB24e, 7);
    /// <summary>
    /// Plain spazer frames are split into seed, parting and spread stages. The spazer-wave group
    /// below adds splitting, spreading and nearly-spread stages between those.
    /// </summary>
    private static readonly SamusProjectileFrameId[] SpazerSeedFrames = SamusProjectileLists.Frames(0x4DB26b, 5);
    private static readonly SamusProjectileFrameId[] SpazerPartingFrames = SamusProjectileLists.Frames(0x4DB283, 9);
    private static readonly SamusProjectileFrameId[] SpazerSpreadFrames = SamusProjectileLists.Frames(0x4DB2cb, 7);
    private static readonly SamusProjectileFrameId[] SpazerWaveSeedFrames = SamusProjectileLists.Frames(0x4DB36c, 9);
    private static readonly SamusProjectileFrameId[] SpazerWaveSplittingFrames = SamusProjectileLists.Frames(0x4DB390, 7);
    private static readonly SamusProjectileFrameId[] SpazerWavePartingFrames = SamusProjectileLists.Frames(0x4DB3d8, 7);
    private static readonly SamusProjectileFrameId[] SpazerWaveSpreadingFrames = SamusProjectileLists.Frames(0x4DB3f0, 7);
    private static readonly SamusProjectileFrameId[] SpazerWaveNearlySpreadFrames = SamusProjectileLists.Frames(0x4DB408, 5);
    private static readonly SamusProjectileFrameId[] SpazerWaveSpreadFrames = SamusProjectileLists.Frames(0x4DB420, 5);
    /// <summary>
    /// The plasma group mixes core, full-length and wave-lobe arrays. The lobe arrays for the far
    /// and peak stages are merged into a single array rather than kept as separate ones.
    /// </summary>
    private static readonly SamusProjectileFrameId[] PlasmaCoreFrames = SamusProjectileLists.Frames(0x4DB438, 5);
    private static readonly SamusProjectileFrameId[] PlasmaFullLengthFrames = SamusProjectileLists.Frames(0x4DB450, 8);
    private static readonly SamusProjectileFrameId[] PlasmaIceWaveCoreFrames = SamusProjectileLists.Frames(0x4DB480, 5);
    private static readonly SamusProjectileFrameId[] PlasmaWaveShortCoreFrames = SamusProjectileLists.Frames(0x4DB498, 5);
    private static readonly SamusProjectileFrameId[] PlasmaWaveShortLobesNearFrames = SamusProjectileLists.Frames(0x4DB4b0, 5);
    private static readonly SamusProjectileFrameId[] PlasmaWaveShortLobesMidwayFrames = SamusProjectileLists.Frames(0x4DB4c8, 6);
    private static readonly SamusProjectileFrameId[] PlasmaWaveShortLobesFarAndPeakFrames = SamusProjectileLists.Frames(0x4DB4f4, 5);
    /// <summary>
    /// The charged wave arrays do not follow the ascending start values of the uncharged groups.
    /// Each one's start value has to be checked on its own, not assumed from its neighbours.
    /// </summary>
    private static readonly SamusProjectileFrameId[] ChargedWaveCoreFrames = SamusProjectileLists.Frames(0x4DB540, 8);
    private static readonly SamusProjectileFrameId[] ChargedWaveLobesNearFrames = SamusProjectileLists.Frames(0x4DB9b2, 7);
    private static readonly SamusProjectileFrameId[] ChargedWaveLobesMidwayFrames = SamusProjectileLists.Frames(0x4DB9e2, 6);
    private static readonly SamusProjectileFrameId[] ChargedWaveLobesFarAndPeakFrames = SamusProjectileLists.Frames(0x4DB536, 6);
    private static readonly SamusProjectileFrameId[] ChargedWaveLobesMidwayAndFarFrames = SamusProjectileLists.Frames(0x4DB1a0, 9);
    private static readonly SamusProjectileFrameId[] ChargedWaveLobesPeakFrames = SamusProjectileLists.Frames(0x4DB1ee, 7);
    /// <summary>
    /// The charged spazer arrays start with a short and a long startup array. Their counts are 3
    /// and 7, ahead of the same seed, parting and spread stages used by uncharged spazer.
    /// </summary>
    private static readonly SamusProjectileFrameId[] ChargedSpazerStartupShortFrames = SamusProjectileLists.Frames(0x4DBaf0, 3);
    private static readonly SamusProjectileFrameId[] ChargedSpazerStartupLongFrames = SamusProjectileLists.Frames(0x4DBb98, 7);
    private static readonly SamusProjectileFrameId[] ChargedSpazerSeedFrames = SamusProjectileLists.Frames(0x4DBc18, 5);
    private static readonly SamusProjectileFrameId[] ChargedSpazerPartingFrames = SamusProjectileLists.Frames(0x4DBc48, 9);
    private static readonly SamusProjectileFrameId[] ChargedSpazerSpreadFrames = SamusProjectileLists.Frames(0x4DBcb0, 7);
    private static readonly SamusProjectileFrameId[] ChargedSpazerWaveStartupShortFrames = SamusProjectileLists.Frames(0x4DbeaA, 3);
    private static readonly SamusProjectileFrameId[] ChargedSpazerWaveStartupLongFrames = SamusProjectileLists.Frames(0x4DBe2A, 7);
    private static readonly SamusProjectileFrameId[] ChargedSpazerWaveSeedFrames = SamusProjectileLists.Frames(0x4DBe8A, 9);
    private static readonly SamusProjectileFrameId[] ChargedSpazerWaveSplittingFrames = SamusProjectileLists.Frames(0x4DBe42, 5);
    private static readonly SamusProjectileFrameId[] ChargedSpazerWavePartingFrames = SamusProjectileLists.Frames(0x4DBeb0, 7);
    private static readonly SamusProjectileFrameId[] ChargedSpazerWaveSpreadingFrames = SamusProjectileLists.Frames(0x4DBed0, 7);
    private static readonly SamusProjectileFrameId[] ChargedSpazerWaveNearlySpreadAndSpreadFrames = SamusProjectileLists.Frames(0x4DBef0, 7);

    /// <summary>
    /// The charged plasma group has the largest counts in this file: 17 for the core and 44 for the
    /// long array.
    /// </summary>
    private static readonly SamusProjectileFrameId[] ChargedPlasmaCoreFrames = SamusProjectileLists.Frames(0x4DBd38, 17);
    private static readonly SamusProjectileFrameId[] ChargedPlasmaShortFrames = SamusProjectileLists.Frames(0x4DBf80, 4);
    private static readonly SamusProjectileFrameId[] ChargedPlasmaLongFrames = SamusProjectileLists.Frames(0x4DB6f0, 44);
    private static readonly SamusProjectileFrameId[] ChargedPlasmaFullFrames = SamusProjectileLists.Frames(0x4DBc98, 8);

    private static readonly SamusProjectileFrameId[] ChargedPlasmaWaveCoreFrames = SamusProjectileLists.Frames(0x4DB550, 8);
    private static readonly SamusProjectileFrameId[] ChargedPlasmaWaveShortFrames = SamusProjectileLists.Frames(0x4DBf5c, 3);
    private static readonly SamusProjectileFrameId[] ChargedPlasmaWaveLongFrames = SamusProjectileLists.Frames(0x4DB48c, 7);
    private static readonly SamusProjectileFrameId[] ChargedPlasmaWaveLongCoreFrames = SamusProjectileLists.Frames(0x4DBfa6, 7);
    private static readonly SamusProjectileFrameId[] ChargedPlasmaWaveLobesNearFrames = SamusProjectileLists.Frames(0x4DBfb2, 7);
    private static readonly SamusProjectileFrameId[] ChargedPlasmaWaveLobesMidwayFrames = SamusProjectileLists.Frames(0x4DBfc6, 4);
    private static readonly SamusProjectileFrameId[] ChargedPlasmaWaveLobesFarAndPeakFrames = SamusProjectileLists.Frames(0x4DBfda, 6);

    /// <summary>
    /// These attack-trail arrays are kept apart from the plain spazer seed, parting and spread
    /// arrays, and they have their own start values.
    /// </summary>
    private static readonly SamusProjectileFrameId[] SpazerUpSeedWithAttackTrailFrames = SamusProjectileLists.Frames(0x4DB564, 5);
    private static readonly SamusProjectileFrameId[] SpazerUpPartingWithAttackTrailFrames = SamusProjectileLists.Frames(0x4DB56c, 9);
    private static readonly SamusProjectileFrameId[] SpazerUpSpreadWithAttackTrailFrames = SamusProjectileLists.Frames(0x4DB5d8, 7);
    /// <summary>
    /// This array shares its start value with SpazerWaveNearlySpreadFrames but has a count of 9
    /// instead of 5. The same pattern holds for the next two arrays: 13 against 6 for
    /// PlasmaWaveShortLobesMidwayFrames, and 12 against 5 for ChargedSpazerWaveSplittingFrames.
    /// </summary>
    private static readonly SamusProjectileFrameId[] SpazerWaveNearlySpreadAndSpreadFrames = SamusProjectileLists.Frames(0x4DB408, 9);
    private static readonly SamusProjectileFrameId[] PlasmaWaveShortLobesMidwayToPeakFrames = SamusProjectileLists.Frames(0x4DB4c8, 13);
    private static readonly SamusProjectileFrameId[] ChargedSpazerWaveSplittingAndPartingFrames = SamusProjectileLists.Frames(0x4DBe42, 12);

    /// <summary>
    /// The values are nullable, so a lookup can succeed and still return no family. Callers must
    /// treat a null family apart from a missing key before indexing Lists. None of these four
    /// fields has an initializer. Being static readonly, they can only be assigned while the type
    /// initializes, and they stay fixed after that.
    /// </summary>
    internal static readonly FrozenDictionary<ProjectileTrailChoice, ProjectileTrailFamily?> Families;
    /// <summary>
    /// This is a single direction map of placement lists that sits outside Lists. It is reached
    /// directly, not through a ProjectileTrailFamily key.
    /// </summary>
    internal static readonly SamusProjectileDirectionMap<ProjectileTrailPlacementList> SpazerAttackTrailingPairLists;
    /// <summary>
    /// This maps each family to a per-direction set of placement lists. A family's list therefore
    /// depends on the projectile's direction as well as on the family.
    /// </summary>
    internal static readonly FrozenDictionary<ProjectileTrailFamily, SamusProjectileDirectionMap<ProjectileTrailPlacementList>> Lists;
    /// <summary>
    /// This is a two-level lookup, first by placement list and then by frame id. A frame id absent
    /// from a list's inner dictionary has no placement for that list.
    /// </summary>
    internal static readonly FrozenDictionary<ProjectileTrailPlacementList, FrozenDictionary<SamusProjectileFrameId, ProjectileTrailPlacement>> PlacementsByList;
}
