/*
 * Declares a fixed catalogue of projectile sprite ids, grouped by weapon or effect and ordered
 * pose by pose. Each list is built at type initialization from shared private ids and from the
 * Poses helper, which turns a group plus pose names into ids. Several ids are placed in more than
 * one list, so the lists overlap. Stored joins every list in a fixed order and keeps the repeats.
 * All is that same sequence with repeats removed, exposed read-only.
 */
using SuperMetroid.Core.Samus.Artwork;
using System.Collections.Generic;
using System.Linq;

namespace SuperMetroid.AssetExtraction.Samus;

public static partial class ProjectileSpriteDefinitions
{
    public const int Version = 4;
    public const string FileName = "projectile-compositions.json";
    public const int MaximumParts = 128;
    public const int TileColumns = 16;
    public const int TileRows = 32;

    /// <summary>
    /// These power shot ids are kept as fields because other lists reuse them. PowerLeft appears in
    /// PowerShots, WaveShots, IceShots, SpazerStartups and PlasmaStartups. All four of these ids
    /// open both PowerShots and IceShots.
    /// </summary>
    private static readonly ProjectileSpriteId PowerLeft = new(ProjectileSpriteGroup.PowerShot, "Left");
    private static readonly ProjectileSpriteId PowerUpLeft = new(ProjectileSpriteGroup.PowerShot, "UpLeft");
    private static readonly ProjectileSpriteId PowerUp = new(ProjectileSpriteGroup.PowerShot, "Up");
    private static readonly ProjectileSpriteId PowerUpRight = new(ProjectileSpriteGroup.PowerShot, "UpRight");
    /// <summary>
    /// Shared by MissileExplosions and SuperMissileExplosions. Both explosion lists therefore hold
    /// these MissileImpact-group Ball and Flare ids, not SuperMissileImpact ones.
    /// </summary>
    private static readonly ProjectileSpriteId MissileExplosionBall = new(ProjectileSpriteGroup.MissileImpact, "Ball");
    private static readonly ProjectileSpriteId MissileExplosionFlare = new(ProjectileSpriteGroup.MissileImpact, "Flare");
    /// <summary>
    /// The two charged-wave core ids open ChargedWave. They are also reused, in alternating order,
    /// as the whole of ChargedIceShots.
    /// </summary>
    private static readonly ProjectileSpriteId ChargedWaveCore = new(ProjectileSpriteGroup.ChargedWaveImpact, "Core");
    private static readonly ProjectileSpriteId ChargedWaveCoreStarburst =
        new(ProjectileSpriteGroup.ChargedWaveImpact, "CoreStarburst");
    /// <summary>
    /// Holds two core ids followed by 32 lobe poses, 34 ids in all. There are four directions
    /// (Right, DownRight, UpRight, Down), and each steps Near, Midway, Far, Peak, with each step
    /// paired with an orb variant. The Down run pairs each step with OrbRight, where the other runs
    /// use OrbBelow.
    /// </summary>
    private static readonly ProjectileSpriteId[] ChargedWave =
        new[] { ChargedWaveCore, ChargedWaveCoreStarburst }.Concat(Poses(ProjectileSpriteGroup.ChargedWaveImpact,
            "Right.LobesNear",
            "Right.LobesNearOrbBelow",
            "Right.LobesMidway",
            "Right.LobesMidwayOrbBelow",
            "Right.LobesFar",
            "Right.LobesFarOrbBelow",
            "Right.LobesPeak",
            "Right.LobesPeakOrbBelow",
            "DownRight.LobesNear",
            "DownRight.LobesNearOrbBelow",
            "DownRight.LobesMidway",
            "DownRight.LobesMidwayOrbBelow",
            "DownRight.LobesFar",
            "DownRight.LobesFarOrbBelow",
            "DownRight.LobesPeak",
            "DownRight.LobesPeakOrbBelow",
            "UpRight.LobesNear",
            "UpRight.LobesNearOrbBelow",
            "UpRight.LobesMidway",
            "UpRight.LobesMidwayOrbBelow",
            "UpRight.LobesFar",
            "UpRight.LobesFarOrbBelow",
            "UpRight.LobesPeak",
            "UpRight.LobesPeakOrbBelow",
            "Down.LobesNear",
            "Down.LobesNearOrbRight",
            "Down.LobesMidway",
            "Down.LobesMidwayOrbRight",
            "Down.LobesFar",
            "Down.LobesFarOrbRight",
            "Down.LobesPeak",
            "Down.LobesPeakOrbRight")).ToArray();
    /// <summary>
    /// Each of these seed ids is placed ahead of a Poses run of its direction in SpazerShots. The
    /// UpRight, DownRight, UpLeft, Down and Up seeds are also reused in SpazerStartups.
    /// </summary>
    private static readonly ProjectileSpriteId SpazerUpRightSeed = new(ProjectileSpriteGroup.SpazerBeam, "UpRight.Seed");
    private static readonly ProjectileSpriteId SpazerDownRightSeed = new(ProjectileSpriteGroup.SpazerBeam, "DownRight.Seed");
    private static readonly ProjectileSpriteId SpazerUpLeftSeed = new(ProjectileSpriteGroup.SpazerBeam, "UpLeft.Seed");
    private static readonly ProjectileSpriteId SpazerDownSeed = new(ProjectileSpriteGroup.SpazerBeam, "Down.Seed");
    /// <summary>
    /// Used twice in SpazerShots, once after Left.Seed and once after Right.Seed. Stored keeps both
    /// copies and All keeps one.
    /// </summary>
    private static readonly ProjectileSpriteId SpazerLeftSplitting = new(ProjectileSpriteGroup.SpazerBeam, "Left.Splitting");
    private static readonly ProjectileSpriteId SpazerUpSeed = new(ProjectileSpriteGroup.SpazerBeam, "Up.Seed");
    private static readonly ProjectileSpriteId ChargedSpazerLeftSplitting =
        new(ProjectileSpriteGroup.ChargedSpazerBeam, "Left.Splitting");
    /// <summary>
    /// These two ids are passed to DefinitionRun.Repeated with counts 7 and 8 to fill
    /// ChargedPowerShots after its Left entry.
    /// </summary>
    private static readonly ProjectileSpriteId ChargedPowerUpLeft = new(ProjectileSpriteGroup.ChargedPowerBeam, "UpLeft");
    private static readonly ProjectileSpriteId ChargedPowerOrb = new(ProjectileSpriteGroup.ChargedPowerBeam, "Orb");
    /// <summary>
    /// These startup ids are shared between SpazerStartups and PlasmaStartups. In PlasmaStartups
    /// each one leads a PlasmaStartup run: Up.Short before the Up run, HorizontalThick before
    /// RightThick, VerticalThick before UpThick, and DownRightThick and UpRightThick before their
    /// namesakes.
    /// </summary>
    private static readonly ProjectileSpriteId SpazerStartupUpShort =
        new(ProjectileSpriteGroup.SpazerStartup, "Up.Short");
    private static readonly ProjectileSpriteId SpazerStartupHorizontalThickShort =
        new(ProjectileSpriteGroup.SpazerStartup, "HorizontalThick.Short");
    private static readonly ProjectileSpriteId SpazerStartupDownRightThickShort =
        new(ProjectileSpriteGroup.SpazerStartup, "DownRightThick.Short");
    private static readonly ProjectileSpriteId SpazerStartupVerticalThickShort =
        new(ProjectileSpriteGroup.SpazerStartup, "VerticalThick.Short");
    private static readonly ProjectileSpriteId SpazerStartupUpRightThickShort =
        new(ProjectileSpriteGroup.SpazerStartup, "UpRightThick.Short");
    /// <summary>
    /// Static initializers run in textual order, so every shared id above must be declared before
    /// the first list that reads it. A list moved above its id would capture the id's default value
    /// instead. This list has eight ids: the four shared left and up poses, then Right, DownRight,
    /// Down and DownLeft.
    /// </summary>
    internal static IReadOnlyList<ProjectileSpriteId> PowerShots { get; } =
        new[] { PowerLeft, PowerUpLeft, PowerUp, PowerUpRight }.Concat(Poses(
            ProjectileSpriteGroup.PowerShot, "Right", "DownRight", "Down", "DownLeft")).ToArray();
    internal static IReadOnlyList<ProjectileSpriteId> PlasmaShots { get; } = Poses(ProjectileSpriteGroup.PlasmaShot,
        "Right", "DownRight", "Up", "UpRight").ToArray();
    /// <summary>
    /// Six ids, all in the MissileImpact group. Spark and Blast are created inline here, Ball and
    /// Flare are the shared fields, and Burst and Embers follow.
    /// </summary>
    internal static IReadOnlyList<ProjectileSpriteId> MissileExplosions { get; } =
        new[] { new ProjectileSpriteId(ProjectileSpriteGroup.MissileImpact, "Spark"),
            MissileExplosionBall,
            new ProjectileSpriteId(ProjectileSpriteGroup.MissileImpact, "Blast"),
            MissileExplosionFlare }.Concat(Poses(ProjectileSpriteGroup.MissileImpact, "Burst", "Embers")).ToArray();
    internal static IReadOnlyList<ProjectileSpriteId> BombExplosions { get; } = Poses(
        ProjectileSpriteGroup.BombImpact, "Orb", "SparklingOrb", "Burst", "WideBurst", "Ring").ToArray();
    /// <summary>
    /// Six ids from two groups. Ball and Flare come from MissileImpact through the shared fields,
    /// while Blast, RingedBall, Ring and FadingRing belong to SuperMissileImpact.
    /// </summary>
    internal static IReadOnlyList<ProjectileSpriteId> SuperMissileExplosions { get; } =
        new[] { MissileExplosionBall,
            new ProjectileSpriteId(ProjectileSpriteGroup.SuperMissileImpact, "Blast"),
            MissileExplosionFlare }.Concat(Poses(
            ProjectileSpriteGroup.SuperMissileImpact, "RingedBall", "Ring", "FadingRing")).ToArray();
    internal static IReadOnlyList<ProjectileSpriteId> PowerBombs { get; } =
        Poses(ProjectileSpriteGroup.PowerBomb, "Bright", "Dimming", "Dark").ToArray();
    internal static IReadOnlyList<ProjectileSpriteId> BeamExplosions { get; } =
        Poses(ProjectileSpriteGroup.BeamImpact, "Speck", "Glint", "Flash", "RingedFlash", "Ring", "FadingRing")
            .ToArray();
    internal static IReadOnlyList<ProjectileSpriteId> Bombs { get; } =
        Poses(ProjectileSpriteGroup.Bomb, "Dark", "Smouldering", "Glowing", "Flashing").ToArray();
    internal static IReadOnlyList<ProjectileSpriteId> Missiles { get; } =
        Poses(ProjectileSpriteGroup.Missile, "Left", "UpLeft", "Up", "UpRight", "Right", "DownRight", "Down",
            "DownLeft").ToArray();
    internal static IReadOnlyList<ProjectileSpriteId> SuperMissiles { get; } =
        Poses(ProjectileSpriteGroup.SuperMissile, "Left", "UpLeft", "Up", "UpRight", "Right", "DownRight", "Down",
            "DownLeft").ToArray();
    /// <summary>
    /// Holds 33 ids: the shared power-shot Left id, then 32 wave poses. The poses form four
    /// direction runs of eight, and each run has two sides that step Near, Midway, Far, Peak.
    /// </summary>
    internal static IReadOnlyList<ProjectileSpriteId> WaveShots { get; } =
        new[] { PowerLeft }.Concat(Poses(ProjectileSpriteGroup.WaveShot, "Right.UpNear", "Right.UpMidway", "Right.UpFar",
            "Right.UpPeak", "Right.DownNear", "Right.DownMidway", "Right.DownFar", "Right.DownPeak",
            "DownRight.UpRightNear", "DownRight.UpRightMidway", "DownRight.UpRightFar", "DownRight.UpRightPeak",
            "DownRight.DownLeftNear", "DownRight.DownLeftMidway", "DownRight.DownLeftFar", "DownRight.DownLeftPeak",
            "Down.RightNear", "Down.RightMidway", "Down.RightFar", "Down.RightPeak",
            "Down.LeftNear", "Down.LeftMidway", "Down.LeftFar", "Down.LeftPeak",
            "UpRight.UpLeftNear", "UpRight.UpLeftMidway", "UpRight.UpLeftFar", "UpRight.UpLeftPeak",
            "UpRight.DownRightNear", "UpRight.DownRightMidway", "UpRight.DownRightFar",
            "UpRight.DownRightPeak")).ToArray();
    /// <summary>
    /// ToArray gives this list and ChargedIceWaveShots separate arrays with identical contents.
    /// Stored therefore holds the 34 charged-wave ids twice, and All holds each once.
    /// </summary>
    internal static IReadOnlyList<ProjectileSpriteId> ChargedWaveShots { get; } = ChargedWave.ToArray();
    internal static IReadOnlyList<ProjectileSpriteId> ChargedIceWaveShots { get; } = ChargedWave.ToArray();
    /// <summary>
    /// Holds 60 ids: twelve direction and length variants, each a Core followed by Near, Midway,
    /// Far and Peak lobes.
    /// </summary>
    internal static IReadOnlyList<ProjectileSpriteId> PlasmaWaveShots { get; } =
        Poses(ProjectileSpriteGroup.PlasmaWave, "RightShort.Core", "RightShort.LobesNear",
            "RightShort.LobesMidway", "RightShort.LobesFar", "RightShort.LobesPeak",
            "RightLong.Core", "RightLong.LobesNear", "RightLong.LobesMidway", "RightLong.LobesFar",
            "RightLong.LobesPeak", "DownRightShort.Core", "DownRightShort.LobesNear",
            "DownRightShort.LobesMidway", "DownRightShort.LobesFar", "DownRightShort.LobesPeak",
            "DownRightLong.Core", "DownRightLong.LobesNear", "DownRightLong.LobesMidway",
            "DownRightLong.LobesFar", "DownRightLong.LobesPeak", "UpShort.Core", "UpShort.LobesNear",
            "UpShort.LobesMidway", "UpShort.LobesFar", "UpShort.LobesPeak", "UpLong.Core", "UpLong.LobesNear",
            "UpLong.LobesMidway", "UpLong.LobesFar", "UpLong.LobesPeak", "RightThick.Core",
            "RightThick.LobesNear", "RightThick.LobesMidway", "RightThick.LobesFar", "RightThick.LobesPeak",
            "DownRightThick.Core", "DownRightThick.LobesNear", "DownRightThick.LobesMidway",
            "DownRightThick.LobesFar", "DownRightThick.LobesPeak", "UpThick.Core", "UpThick.LobesNear",
            "UpThick.LobesMidway", "UpThick.LobesFar", "UpThick.LobesPeak", "UpRightThick.Core",
            "UpRightThick.LobesNear", "UpRightThick.LobesMidway", "UpRightThick.LobesFar",
            "UpRightThick.LobesPeak", "UpRightShort.Core", "UpRightShort.LobesNear",
            "UpRightShort.LobesMidway", "UpRightShort.LobesFar", "UpRightShort.LobesPeak",
            "UpRightLong.Core", "UpRightLong.LobesNear", "UpRightLong.LobesMidway", "UpRightLong.LobesFar",
            "UpRightLong.LobesPeak").ToArray();
    /// <summary>
    /// Built by alternating shared seed or splitting ids with Poses runs, 47 ids in all. The runs
    /// are ordered UpRight, DownRight with DownLeft, UpLeft, Down, Left, Up, Right. From Down
    /// onward, each direction's Seed closes the previous Poses run rather than opening its own.
    /// </summary>
    internal static IReadOnlyList<ProjectileSpriteId> SpazerShots { get; } =
        new[] { SpazerUpRightSeed }.Concat(Poses(ProjectileSpriteGroup.SpazerBeam, "UpRight.Parting",
            "UpRight.Spreading", "UpRight.NearlySpread", "UpRight.Spread", "UpRight.Splitting")).Concat(
            new[] { SpazerDownRightSeed }).Concat(Poses(ProjectileSpriteGroup.SpazerBeam, "DownRight.Parting",
            "DownRight.Spreading", "DownRight.NearlySpread", "DownRight.Spread", "DownRight.Splitting",
            "DownLeft.Seed", "DownLeft.Parting", "DownLeft.Spreading", "DownLeft.NearlySpread",
            "DownLeft.Spread")).Concat(new[] { SpazerUpLeftSeed }).Concat(Poses(ProjectileSpriteGroup.SpazerBeam,
            "UpLeft.Parting", "UpLeft.Spreading", "UpLeft.NearlySpread", "UpLeft.Spread",
            "UpLeft.Splitting")).Concat(new[] { SpazerDownSeed }).Concat(Poses(ProjectileSpriteGroup.SpazerBeam,
            "Down.Splitting", "Down.Parting", "Down.Spreading", "Down.NearlySpread", "Down.Spread",
            "Left.Seed")).Concat(new[] { SpazerLeftSplitting }).Concat(Poses(ProjectileSpriteGroup.SpazerBeam,
            "Left.Parting", "Left.Spreading", "Left.NearlySpread", "Left.Spread")).Concat(
            new[] { SpazerUpSeed }).Concat(Poses(ProjectileSpriteGroup.SpazerBeam, "Up.Splitting", "Up.Parting",
            "Up.Spreading", "Up.NearlySpread", "Up.Spread", "Right.Seed")).Concat(
            new[] { SpazerLeftSplitting }).Concat(Poses(ProjectileSpriteGroup.SpazerBeam, "Right.Parting",
            "Right.Spreading", "Right.NearlySpread", "Right.Spread")).ToArray();
    /// <summary>
    /// All ids are in the ChargedSpazerBeam group. The Thick variants come first, then the thin
    /// directions. ChargedSpazerLeftSplitting is inserted after Left.Seed and again after
    /// Right.Seed, so All keeps only one of the two.
    /// </summary>
    internal static IReadOnlyList<ProjectileSpriteId> ChargedSpazerShots { get; } =
        Poses(ProjectileSpriteGroup.ChargedSpazerBeam, "HorizontalThick.Seed", "HorizontalThick.Splitting",
            "HorizontalThick.Parting", "HorizontalThick.Spreading", "HorizontalThick.NearlySpread",
            "HorizontalThick.Spread", "VerticalThick.Seed", "VerticalThick.Splitting", "VerticalThick.Parting",
            "VerticalThick.Spreading", "VerticalThick.NearlySpread", "VerticalThick.Spread",
            "DownRightThick.Seed", "DownRightThick.Splitting", "DownRightThick.Parting",
            "DownRightThick.Spreading", "DownRightThick.NearlySpread", "DownRightThick.Spread",
            "UpRightThick.Seed", "UpRightThick.Splitting", "UpRightThick.Parting",
            "UpRightThick.Spreading", "UpRightThick.NearlySpread", "UpRightThick.Spread",
            "UpRight.Seed", "UpRight.Parting", "UpRight.Spreading", "UpRight.NearlySpread",
            "UpRight.Spread", "UpRight.Splitting", "DownRight.Seed", "DownRight.Parting",
            "DownRight.Spreading", "DownRight.NearlySpread", "DownRight.Spread", "DownRight.Splitting",
            "DownLeft.Seed", "DownLeft.Parting", "DownLeft.Spreading", "DownLeft.NearlySpread",
            "DownLeft.Spread", "DownLeft.Splitting", "UpLeft.Seed", "UpLeft.Parting", "UpLeft.Spreading",
            "UpLeft.NearlySpread", "UpLeft.Spread", "UpLeft.Splitting", "Down.Seed", "Down.Splitting",
            "Down.Parting", "Down.Spreading", "Down.NearlySpread", "Down.Spread", "Left.Seed").Concat(
            new[] { ChargedSpazerLeftSplitting }).Concat(Poses(ProjectileSpriteGroup.ChargedSpazerBeam, "Left.Parting",
            "Left.Spreading", "Left.NearlySpread", "Left.Spread", "Up.Seed", "Up.Splitting",
            "Up.Parting", "Up.Spreading", "Up.NearlySpread", "Up.Spread",
            "Right.Seed")).Concat(new[] { ChargedSpazerLeftSplitting }).Concat(Poses(
            ProjectileSpriteGroup.ChargedSpazerBeam, "Right.Parting", "Right.Spreading",
            "Right.NearlySpread", "Right.Spread")).ToArray();
    /// <summary>
    /// Starts with a single Left id built inline. The DefinitionRun.Repeated results for the shared
    /// UpLeft and Orb ids follow. Any repeated ids produced here collapse to one entry in All.
    /// </summary>
    internal static IReadOnlyList<ProjectileSpriteId> ChargedPowerShots { get; } =
        new[] { new ProjectileSpriteId(ProjectileSpriteGroup.ChargedPowerBeam, "Left") }
        .Concat(SuperMetroid.Core.DefinitionRun.Repeated(ChargedPowerUpLeft, 7))
        .Concat(SuperMetroid.Core.DefinitionRun.Repeated(ChargedPowerOrb, 8)).ToArray();
    /// <summary>
    /// Four entries alternating the two charged-wave core ids. Both ids are already in ChargedWave,
    /// so this list adds nothing new to All.
    /// </summary>
    internal static IReadOnlyList<ProjectileSpriteId> ChargedIceShots { get; } =
        new[] { ChargedWaveCoreStarburst, ChargedWaveCore, ChargedWaveCoreStarburst, ChargedWaveCore };
    /// <summary>
    /// Same four ids, in the same order, as the start of PowerShots, so this list contributes
    /// nothing new to All.
    /// </summary>
    internal static IReadOnlyList<ProjectileSpriteId> IceShots { get; } = new[]
        { PowerLeft, PowerUpLeft, PowerUp, PowerUpRight };
    /// <summary>
    /// Mixes the power-shot Left id, shared SpazerBeam seed ids and SpazerStartup ids. It rotates
    /// from Left through Up to Down, and each Short or Long startup entry is followed by that
    /// direction's spazer seed where one is shared. It ends with Short and Long pairs for the four
    /// Thick variants.
    /// </summary>
    internal static IReadOnlyList<ProjectileSpriteId> SpazerStartups { get; } =
        new[] { PowerLeft, new ProjectileSpriteId(ProjectileSpriteGroup.SpazerStartup, "Left.Long"),
            new ProjectileSpriteId(ProjectileSpriteGroup.SpazerStartup, "UpLeft.Short"),
            SpazerUpLeftSeed, SpazerStartupUpShort, SpazerUpSeed,
            new ProjectileSpriteId(ProjectileSpriteGroup.SpazerStartup, "UpRight.Short"), SpazerUpRightSeed }
            .Concat(Poses(ProjectileSpriteGroup.SpazerStartup, "Right.Short", "Right.Long",
            "DownRight.Short")).Concat(new[] { SpazerDownRightSeed })
            .Concat(new[] { new ProjectileSpriteId(ProjectileSpriteGroup.SpazerStartup, "Down.Short"),
            SpazerDownSeed,
            SpazerStartupHorizontalThickShort,
            new ProjectileSpriteId(ProjectileSpriteGroup.SpazerStartup, "HorizontalThick.Long"),
            SpazerStartupDownRightThickShort,
            new ProjectileSpriteId(ProjectileSpriteGroup.SpazerStartup, "DownRightThick.Long"),
            SpazerStartupVerticalThickShort,
            new ProjectileSpriteId(ProjectileSpriteGroup.SpazerStartup, "VerticalThick.Long"),
            SpazerStartupUpRightThickShort,
            new ProjectileSpriteId(ProjectileSpriteGroup.SpazerStartup, "UpRightThick.Long") }).ToArray();
    /// <summary>
    /// Opens with the power-shot Left id. The Up run and each Thick run are led by a shared
    /// SpazerStartup Short id. The DownRight and UpRight runs instead begin with their own Core
    /// entry.
    /// </summary>
    internal static IReadOnlyList<ProjectileSpriteId> PlasmaStartups { get; } = new[] { PowerLeft }.Concat(Poses(
        ProjectileSpriteGroup.PlasmaStartup, "Right.Short", "Right.Long", "Right.Full")).Concat(
        new[] { SpazerStartupUpShort }).Concat(Poses(ProjectileSpriteGroup.PlasmaStartup, "Up.Short", "Up.Long",
        "Up.Full", "DownRight.Core", "DownRight.Short", "DownRight.Long", "DownRight.Full",
        "UpRight.Core", "UpRight.Short", "UpRight.Long", "UpRight.Full")).Concat(
        new[] { SpazerStartupHorizontalThickShort }).Concat(Poses(ProjectileSpriteGroup.PlasmaStartup,
        "RightThick.Short", "RightThick.Long", "RightThick.Full")).Concat(
        new[] { SpazerStartupVerticalThickShort }).Concat(Poses(ProjectileSpriteGroup.PlasmaStartup,
        "UpThick.Short", "UpThick.Long", "UpThick.Full")).Concat(
        new[] { SpazerStartupDownRightThickShort }).Concat(Poses(ProjectileSpriteGroup.PlasmaStartup,
        "DownRightThick.Short", "DownRightThick.Long", "DownRightThick.Full")).Concat(
        new[] { SpazerStartupUpRightThickShort }).Concat(Poses(ProjectileSpriteGroup.PlasmaStartup,
        "UpRightThick.Short", "UpRightThick.Long", "UpRightThick.Full")).ToArray();
    /// <summary>
    /// Concatenates every list in this fixed order and keeps duplicates, so its length is the sum
    /// of the list lengths. By the same initialization-order rule, it must stay below every list it
    /// reads.
    /// </summary>
    internal static IReadOnlyList<ProjectileSpriteId> Stored { get; } = PowerShots
        .Concat(PlasmaShots).Concat(MissileExplosions).Concat(BombExplosions).Concat(SuperMissileExplosions)
        .Concat(PowerBombs).Concat(BeamExplosions).Concat(Bombs).Concat(Missiles).Concat(SuperMissiles)
        .Concat(WaveShots).Concat(ChargedWaveShots).Concat(ChargedIceWaveShots).Concat(PlasmaWaveShots)
        .Concat(SpazerShots).Concat(ChargedSpazerShots).Concat(ChargedPowerShots).Concat(ChargedIceShots)
        .Concat(IceShots).Concat(SpazerStartups).Concat(PlasmaStartups).ToArray();
    /// <summary>
    /// Distinct removes repeats by ProjectileSpriteId's default equality, and the result is wrapped
    /// in a read-only view over a new List. Reused fields collapse because they are the same id.
    /// Whether separately built ids with the same group and pose also collapse depends on that
    /// equality.
    /// </summary>
    public static IReadOnlyList<ProjectileSpriteId> All { get; } =
        new List<ProjectileSpriteId>(Stored.Distinct()).AsReadOnly();

    /// <summary>
    /// Builds one id per pose name in the given group, in the order given. With no names it returns
    /// an empty array. Each call materializes a new array, so lists built from it do not share
    /// storage.
    /// </summary>
    private static ProjectileSpriteId[] Poses(
        ProjectileSpriteGroup group,
        params string[] poses)
    {
        return poses.Select(pose => new ProjectileSpriteId(group, pose)).ToArray();
    }
}
