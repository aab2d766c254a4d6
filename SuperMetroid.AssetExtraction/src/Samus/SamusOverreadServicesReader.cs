/*
 * Rebuilds the runtime Samus overread services from a parsed overread document, checking every
 * section against the shipped definition tables as it goes. Read checks the version, builds the
 * projectile overreads from five document sections, and builds the frames-beyond-animation tables
 * from five per-animation or per-place sections. It then bundles both with the caller's straddled
 * terrain. Names are turned into enum values through the installed key tables by Parse, and
 * numeric step keys by ParseCount. Within FramesBeyondAnimationOf the cue-value steps must be
 * built before the reads past, because the step check on reads consults them.
 */
using System.Globalization;
using System.IO;
using System.Linq;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Reads a Samus overread document back into the services the projections run against: the frames
/// beyond each animation's own steps (cue values, frames after cues, reads past an animation, place
/// landings, and delays read), and the projectile overreads — SpaceTime's progression overwrites,
/// Chainsaw's fuse landings, posture admission, the unauthored beams' launch speeds and cooldowns, and
/// the drained crash departures.
/// </summary>
/// <remarks>
/// Every list must be present with the counts the render built; a name the reader does not know, a
/// duplicate, or a value out of range rejects the file with an <see cref="InvalidDataException"/>.
/// </remarks>
internal static partial class SamusOverreadServicesReader
{
    /// <summary>
    /// Only a document whose Version equals this value exactly is read; any other value is rejected
    /// before any section is parsed.
    /// </summary>
    private const int SupportedVersion = 29;

    /// <summary>
    /// Each SpaceTime step must hold exactly this many overwrites, one per shot place, keyed by
    /// SamusOverreadFormat.ShotPlaceName of indices 0 through 4.
    /// </summary>
    private const int ShotPlaceCount = 5;

    /// <summary>
    /// Inclusive upper bound for an overwrite's ZebetitesDestroyed: 0 through 4 pass, and 5 is
    /// rejected.
    /// </summary>
    private const int MaxZebetitesDestroyed = 4;

    /// <summary>
    /// Maps each story event's installed key back to the event for reading decided event flags; the
    /// ordinal comparer means a name must match its key's case exactly.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, StoryEvent> StoryEventsByName =
        Enum.GetValues<StoryEvent>().ToDictionary(storyEvent => StoryEventKeys.Installed.Of(storyEvent),
            StringComparer.Ordinal);

    /// <summary>
    /// Lookup for item location names in decided item flags, matched ordinally against each
    /// definition's Name.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, ItemLocation> ItemLocationsByName =
        ItemLocationDefinitions.All.ToDictionary(location => location.Name, StringComparer.Ordinal);

    private static readonly IReadOnlyDictionary<string, LockedDoor> LockedDoorsByName =
        LockedDoorDefinitions.All.ToDictionary(door => door.Name, StringComparer.Ordinal);

    /// <summary>
    /// Built only from usable stations, so a used-station name that belongs to no usable station is
    /// rejected as unknown.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, LoadStation> UsedStationsByName =
        LoadStationDefinitions.Usable.ToDictionary(station => station.Name, StringComparer.Ordinal);

    /// <summary>
    /// Checks both arguments and the version, then builds the projectile overreads before the
    /// frames beyond animation; any InvalidDataException from either aborts the read, so no partly
    /// built services are returned.
    /// </summary>
    internal static SamusOverreadServices Read(SamusOverreadDocument document,
        StraddledTerrain<RoomTerrainBlock> straddledTerrain)
    {
        Ensure.NotNull(document, nameof(document));
        Ensure.NotNull(straddledTerrain, nameof(straddledTerrain));
        if (document.Version != SupportedVersion)
            throw new InvalidDataException("Samus overread file has an unsupported version.");
        // Launch speeds and cooldowns come from two separate sections but are keyed by the same
        // beam combinations and read together.
        SamusProjectileOverreads projectiles = new(spaceTimeOverwrite: SpaceTimeOverwrite(document.SpaceTimeOverwrites),
            chainsawFuseShift: ChainsawFuseShift(document.ChainsawFuseLandings),
            postureAdmission: PostureAdmission(document.PostureAdmissions),
            unauthoredBeamFiring: UnauthoredFiring(document.UnauthoredBeamLaunchSpeeds,
                document.UnauthoredBeamCooldowns),
            drainedCrashDepartures: DrainedCrashDepartures(document.DrainedCrashDepartures));
        return new SamusOverreadServices(framesBeyondAnimation: FramesBeyondAnimationOf(document),
            projectiles: projectiles, straddledTerrain: straddledTerrain);
    }

    /// <summary>
    /// Builds five tables keyed by animation name, or by place name for landings, and hands them to
    /// one FramesBeyondAnimation. The order of the loops matters: NamesStep reads
    /// animationCueValues, so cue-value steps must be filled for every animation before any read
    /// past is checked.
    /// </summary>
    private static FramesBeyondAnimation<SamusAnimationName, SamusAnimationFrame, SamusAnimationPlaceName,
        SamusPoseAnimationStep> FramesBeyondAnimationOf(SamusOverreadDocument document)
    {
        IReadOnlyDictionary<string, IReadOnlyDictionary<string, SamusOverreadDocument.CueValueStep>> cueValueSteps =
            document.AnimationCueValueSteps;
        IReadOnlyDictionary<string, IReadOnlyDictionary<string, string>> framesAfterCues = document.AnimationFramesAfterCues;
        IReadOnlyDictionary<string, IReadOnlyDictionary<string, SamusOverreadDocument.ReadPast>> reads =
            document.AnimationReadsPast;
        IReadOnlyDictionary<string, IReadOnlyDictionary<string, string>> landings = document.AnimationPlaceLandings;
        IReadOnlyDictionary<string, IReadOnlyDictionary<string, int>> delaysRead = document.AnimationDelaysRead;
        IReadOnlyList<SamusPoseAnimation> animations = SamusAnimationDelayDefinitions.All;
        // Four sections must hold exactly one entry per defined animation; because each animation
        // is then looked up by its key, an equal count leaves no room for an extra or misnamed
        // entry.
        if (cueValueSteps.Count != animations.Count)
            throw new InvalidDataException($"Samus overread file holds cue-value steps for {cueValueSteps.Count} " +
                $"animations, not {animations.Count}.");
        if (framesAfterCues.Count != animations.Count)
            throw new InvalidDataException($"Samus overread file holds frames after cues for {framesAfterCues.Count} " +
                $"animations, not {animations.Count}.");
        if (reads.Count != animations.Count)
            throw new InvalidDataException($"Samus overread file holds reads past {reads.Count} animations, " +
                $"not {animations.Count}.");
        if (delaysRead.Count != animations.Count)
            throw new InvalidDataException($"Samus overread file holds delays read for {delaysRead.Count} " +
                $"animations, not {animations.Count}.");
        Dictionary<SamusAnimationName, IReadOnlyDictionary<SamusAnimationFrame, SamusPoseAnimationStep>>
            animationCueValues = new();
        // A cue-value frame must not already hold an authored step (NoStepOf), and its value is
        // converted by CueValueStep; two keys naming the same frame make ToDictionary throw.
        foreach (SamusPoseAnimation animation in animations)
        {
            if (!cueValueSteps.TryGetValue(SamusAnimationNameKeys.Installed.Of(animation.Name),
                    out IReadOnlyDictionary<string, SamusOverreadDocument.CueValueStep>? steps))
                throw new InvalidDataException($"Samus overread file has no cue-value steps for the " +
                    $"{animation.Name} animation.");
            animationCueValues.Add(animation.Name, steps.ToDictionary(
                pair => NoStepOf(animation, animation.FrameNamed(pair.Key), "cue-value frame"),
                pair => CueValueStep(animation, pair.Value)));
        }
        // Each key must pass PastCueOf, so it sits at or past a cue in a segment that is not the
        // last; the value may be any frame of the same animation.
        Dictionary<SamusAnimationName, IReadOnlyDictionary<SamusAnimationFrame, SamusAnimationFrame>> animationFramesAfterCues = new();
        foreach (SamusPoseAnimation animation in animations)
        {
            if (!framesAfterCues.TryGetValue(SamusAnimationNameKeys.Installed.Of(animation.Name),
                    out IReadOnlyDictionary<string, string>? after))
                throw new InvalidDataException($"Samus overread file has no frames after the {animation.Name} " +
                    $"animation's cues.");
            animationFramesAfterCues.Add(animation.Name, after.ToDictionary(
                pair => PastCueOf(animation, animation.FrameNamed(pair.Key)),
                pair => animation.FrameNamed(pair.Value)));
        }
        // A frame names a step if the animation authors one there or if this document gave it a
        // cue-value step; the indexer assumes the animation was filled by the first loop.
        bool NamesStep(SamusPoseAnimation stepAnimation, SamusAnimationFrame stepFrame) =>
            stepAnimation.TryStepAt(stepFrame) is not null ||
            animationCueValues[stepAnimation.Name].ContainsKey(stepFrame);
        Dictionary<SamusAnimationName, IReadOnlyDictionary<SamusAnimationFrame,
            FramesBeyondAnimation<SamusAnimationName, SamusAnimationFrame, SamusAnimationPlaceName,
                SamusPoseAnimationStep>.Read>> animationReadsPast = new();
        foreach (SamusPoseAnimation animation in animations)
        {
            if (!reads.TryGetValue(SamusAnimationNameKeys.Installed.Of(animation.Name),
                    out IReadOnlyDictionary<string, SamusOverreadDocument.ReadPast>? readsPast))
                throw new InvalidDataException($"Samus overread file has no reads past the {animation.Name} animation.");
            animationReadsPast.Add(animation.Name, readsPast.ToDictionary(
                pair =>
                {
                    // A read past starts only from a frame that holds no step of its own, authored
                    // or cue-valued.
                    if (NamesStep(animation, animation.FrameNamed(pair.Key)))
                        throw new InvalidDataException($"Samus overread file reads past the {animation.Name} " +
                            $"animation at '{pair.Key}', which names a step of its own.");
                    return animation.FrameNamed(pair.Key);
                },
                pair =>
                {
                    SamusOverreadDocument.ReadPast readPast = pair.Value;
                    // The animation read into may differ from the one being read past, so its
                    // frames are resolved against readInto, not animation.
                    SamusAnimationName readAnimation = Parse(SamusAnimationNameKeys.Installed, readPast.Animation,
                        "animation read past into");
                    SamusPoseAnimation readInto = SamusAnimationDelays.AnimationNamed(readAnimation);
                    SamusAnimationFrame frame = readInto.FrameNamed(readPast.Frame);
                    // The destination frame must name a step, authored or cue-valued, otherwise
                    // the read would land on nothing.
                    if (!NamesStep(readInto, frame))
                        throw new InvalidDataException($"Samus overread file reads past the {animation.Name} " +
                            $"animation onto '{readPast.Frame}' of the {readAnimation} animation, which " +
                            $"names no step.");
                    // Move keys are frames of the animation read into, and values are frames of
                    // the animation being read past.
                    return new FramesBeyondAnimation<SamusAnimationName, SamusAnimationFrame,
                        SamusAnimationPlaceName, SamusPoseAnimationStep>.Read(readAnimation, frame,
                        readPast.Moves.ToDictionary(move => readInto.FrameNamed(move.Key),
                            move => animation.FrameNamed(move.Value)));
                }));
        }
        Dictionary<SamusAnimationPlaceName, IReadOnlyDictionary<SamusAnimationName, SamusAnimationFrame>>
            animationPlaceLandings = new();
        // Each defined place needs a landing in every animation except the one the place belongs
        // to; with 10 animations, each place's entry must hold exactly 9 landings.
        using (IEnumerator<SamusAnimationPlace> enumerator = SamusAnimationPlaces.All.GetEnumerator())
            while (enumerator.MoveNext())
            {
                SamusAnimationPlace place = enumerator.Current;
                if (!landings.TryGetValue(SamusAnimationPlaceNameKeys.Installed.Of(place.Name),
                        out IReadOnlyDictionary<string, string>? frames))
                    throw new InvalidDataException($"Samus overread file has no landings of place {place.Name}.");
                SamusPoseAnimation[] placedAnimations = animations.Where(animation => animation != place.Animation)
                    .ToArray();
                // Together with the per-animation lookup below, this equal count means a place's
                // entry holds no extra animations.
                if (frames.Count != placedAnimations.Length)
                    throw new InvalidDataException($"Samus overread file holds landings of place {place.Name} in " +
                        $"{frames.Count} animations, not {placedAnimations.Length}.");
                animationPlaceLandings.Add(place.Name, placedAnimations.ToDictionary(
                    animation => animation.Name,
                    animation =>
                    {
                        if (!frames.TryGetValue(SamusAnimationNameKeys.Installed.Of(animation.Name),
                                out string? frame))
                            throw new InvalidDataException($"Samus overread file has no landing of place " +
                                $"{place.Name} in the {animation.Name} animation.");
                        return animation.FrameNamed(frame);
                    }));
            }
        // After all defined places are read, this rejects a document that holds extra places; with
        // 3 defined places and 4 entries in the file, the read fails.
        if (animationPlaceLandings.Count != landings.Count)
            throw new InvalidDataException($"Samus overread file holds landings of {landings.Count} places, " +
                $"not {animationPlaceLandings.Count}.");
        Dictionary<SamusAnimationName, IReadOnlyDictionary<SamusAnimationFrame, int>> animationDelaysRead = new();
        foreach (SamusPoseAnimation animation in animations)
        {
            if (!delaysRead.TryGetValue(SamusAnimationNameKeys.Installed.Of(animation.Name),
                    out IReadOnlyDictionary<string, int>? delays))
                throw new InvalidDataException($"Samus overread file has no delays read for the {animation.Name} " +
                    $"animation.");
            animationDelaysRead.Add(animation.Name, delays.ToDictionary(
                pair =>
                {
                    // A delay is read only at a frame where the animation holds no delay of its
                    // own.
                    if (animation.TryDelayAt(animation.FrameNamed(pair.Key)) is not null)
                        throw new InvalidDataException($"Samus overread file reads a delay at '{pair.Key}' of the " +
                            $"{animation.Name} animation, which holds one of its own.");
                    return animation.FrameNamed(pair.Key);
                },
                pair =>
                {
                    int delay = pair.Value;
                    // The delay must fit one unsigned byte: 0 through 255 pass, while -1 or 256
                    // are rejected.
                    if (delay is < 0 or > byte.MaxValue)
                        throw new InvalidDataException($"Samus overread file reads delay {pair.Value} at '{pair.Key}' " +
                            $"of the {animation.Name} animation, which no byte holds.");
                    return pair.Value;
                }));
        }
        return new FramesBeyondAnimation<SamusAnimationName, SamusAnimationFrame, SamusAnimationPlaceName,
            SamusPoseAnimationStep>(cueValueSteps: animationCueValues,
            framesAfterCues: animationFramesAfterCues, readsPast: animationReadsPast,
            landings: animationPlaceLandings, delaysRead: animationDelaysRead);
    }

    /// <summary>
    /// Accepts a frame only if its segment is not the animation's last, that segment exists and has
    /// an End, and the frame index is at or past the segment's CueFrame. With CueFrame 3, frames 3
    /// and 4 pass and frame 2 is rejected; any frame of the final segment is rejected.
    /// </summary>
    private static SamusAnimationFrame PastCueOf(SamusPoseAnimation animation, SamusAnimationFrame frame)
    {
        if (frame.Segment != animation.Segments[^1].Name)
        {
            SamusAnimationSegment? segment = animation.Segment(frame.Segment);
            if (segment is not null && segment.End is not null && frame.Frame >= segment.CueFrame)
                return frame;
        }
        throw new InvalidDataException($"Samus overread file names a frame after {animation.NameOf(frame)} of the " +
            $"{animation.Name} animation, which lies on no segment's cue.");
    }

    /// <summary>
    /// Returns the frame unchanged when the animation authors no step there; what only words the
    /// error message.
    /// </summary>
    private static SamusAnimationFrame NoStepOf(SamusPoseAnimation animation, SamusAnimationFrame frame, string what)
    {
        if (animation.TryStepAt(frame) is not null)
            throw new InvalidDataException($"Samus overread file names {what} {animation.NameOf(frame)} of the " +
                $"{animation.Name} animation, which is a step of its own.");
        return frame;
    }

    /// <summary>
    /// Parses the step kind, then the switch builds the matching step. The local helpers Pose,
    /// Frame and Items check their lists only when a kind calls them, so kinds such as Hold ignore
    /// any poses or frames given.
    /// </summary>
    internal static SamusPoseAnimationStep CueValueStep(SamusPoseAnimation animation, SamusOverreadDocument.CueValueStep step)
    {
        Ensure.NotNull(animation, nameof(animation));
        Ensure.NotNull(step, nameof(step));
        SamusOverreadDocument.CueValueStepKind kind = Parse(CueValueStepKindKeys.Installed, step.Kind,
            "cue-value step kind");
        // Checks the pose count on every call, so a VerticalSpeedTransition naming 3 poses fails
        // at Pose(0, 2), and an ItemAirborneTransition needs exactly 4 poses read at indices 0
        // through 3.
        SamusPoseId Pose(int index, int count)
        {
            IReadOnlyList<string>? poses = step.Poses;
            if (poses is null || poses.Count != count)
                throw new InvalidDataException($"Samus overread file's {kind} cue-value step names " +
                    $"{step.Poses?.Count} poses, not {count}.");
            return Parse(SamusPoseIdKeys.Installed, poses[index], $"{kind} pose");
        }
        // Like Pose, it demands exactly count frames; WallJumpSelect needs 3 and Repeat needs 1,
        // each resolved against the animation being read.
        SamusAnimationFrame Frame(int index, int count)
        {
            IReadOnlyList<string>? frames = step.Frames;
            if (frames is null || frames.Count != count)
                throw new InvalidDataException($"Samus overread file's {kind} cue-value step names no valid frame " +
                    $"{index} of {count}.");
            return animation.FrameNamed(frames[index]);
        }
        // Combines the named items with bitwise OR, so an empty list yields None and a repeated
        // name merges without error.
        SamusEquipmentFlags Items()
        {
            if (step.Items is not { Count: >= 0 } named)
                throw new InvalidDataException($"Samus overread file's {kind} cue-value step names no items.");
            return named.Aggregate(SamusEquipmentFlags.None, (items, name) =>
                items | Parse(SamusEquipmentFlagsKeys.Installed, name, "cue-value step item"));
        }
        // A Delay needs Ticks from 0 through 127; a null Ticks fails the pattern and is rejected,
        // as is 128.
        return kind switch
        {
            SamusOverreadDocument.CueValueStepKind.Delay => step.Ticks is >= 0 and <= 127
                ? new SamusAnimationDelay(step.Ticks.Value)
                : throw new InvalidDataException($"Samus overread file's cue-value delay holds {step.Ticks} ticks."),
            SamusOverreadDocument.CueValueStepKind.Hold => new SamusAnimationHold(),
            SamusOverreadDocument.CueValueStepKind.LoopUnlessLowEnergy => new SamusAnimationLoopUnlessLowEnergy(),
            SamusOverreadDocument.CueValueStepKind.InstallDrainedFall => new SamusAnimationInstallDrainedFall(),
            SamusOverreadDocument.CueValueStepKind.TurnTransition => new SamusAnimationTurnTransition(Pose(0, 1)),
            SamusOverreadDocument.CueValueStepKind.ItemAirborneTransition => new SamusAnimationItemAirborneTransition(
                Items(), Pose(0, 4), Pose(1, 4), Pose(2, 4), Pose(3, 4)),
            SamusOverreadDocument.CueValueStepKind.VerticalSpeedTransition =>
                new SamusAnimationVerticalSpeedTransition(Pose(0, 2), Pose(1, 2)),
            SamusOverreadDocument.CueValueStepKind.WallJumpSelect => new SamusAnimationWallJumpSelect(Frame(0, 3),
                Frame(1, 3), Frame(2, 3)),
            SamusOverreadDocument.CueValueStepKind.ItemTransition => new SamusAnimationItemTransition(Items(), Pose(0, 2),
                Pose(1, 2)),
            SamusOverreadDocument.CueValueStepKind.Transition => new SamusAnimationTransition(Pose(0, 1)),
            SamusOverreadDocument.CueValueStepKind.Repeat => new SamusAnimationRepeat(Frame(0, 1)),
            SamusOverreadDocument.CueValueStepKind.Restart => new SamusAnimationRestart(),
            _ => throw new InvalidDataException($"Samus overread file names cue-value step kind {kind}, " +
                $"which has no step.")
        };
    }

    /// <summary>
    /// Builds a map from program and step to the five shot-place overwrites. A program has one more
    /// step than it has beats; with 6 beats, steps 0 through 6 must all be present. Programs in the
    /// document need not cover every segment, but at least one entry is required.
    /// </summary>
    private static SpaceTimeProgressionOverwrite<SamusProjectileSegmentBeat, ProgressionOverwrite>
        SpaceTimeOverwrite(IReadOnlyDictionary<string, IReadOnlyDictionary<string,
            IReadOnlyDictionary<string, SamusOverreadDocument.Overwrite?>>> overwrites)
    {
        Dictionary<SamusProjectileSegmentBeat, IReadOnlyDictionary<int, ProgressionOverwrite>> programs = new();
        foreach ((string name, IReadOnlyDictionary<string, IReadOnlyDictionary<string,
                SamusOverreadDocument.Overwrite?>> byStep) in overwrites)
        {
            SamusProjectileSegment program = Parse(SamusProjectileSegmentKeys.Installed, name, "SpaceTime program");
            int steps = SamusProjectileAnimations.Segments.Beats(program).Count + 1;
            // The equal count plus the range check below means each step from 0 through steps
            // minus 1 appears; two keys parsing to the same number make Add throw.
            if (byStep.Count != steps)
                throw new InvalidDataException($"Samus overread file holds SpaceTime overwrites for {byStep.Count} " +
                    $"of {program}'s {steps} steps.");
            foreach ((string step, IReadOnlyDictionary<string, SamusOverreadDocument.Overwrite?> byPlace) in byStep)
            {
                int beat = ParseCount(step, $"{program} step");
                if (beat >= steps)
                    throw new InvalidDataException($"Samus overread file names step {beat} of {program}, " +
                        $"which has {steps}.");
                IEnumerable<int> placeKeys = Enumerable.Range(0, ShotPlaceCount);
                // Both the count and each named place are checked, so a missing place cannot be
                // hidden by an extra one.
                if (byPlace.Count != ShotPlaceCount || placeKeys.Any(place =>
                        !byPlace.ContainsKey(SamusOverreadFormat.ShotPlaceName(place))))
                    throw new InvalidDataException($"Samus overread file must hold SpaceTime's overwrite from each " +
                        $"of the {ShotPlaceCount} shot places, by its name.");
                // The inner map is keyed by the place index, not its name, and a null document
                // entry stays null in it.
                programs.Add(new SamusProjectileSegmentBeat(program, beat), placeKeys.ToDictionary(place => place,
                    place => Overwrite(byPlace[SamusOverreadFormat.ShotPlaceName(place)])));
            }
        }
        if (programs.Count == 0)
            throw new InvalidDataException("Samus overread file holds no SpaceTime overwrites.");
        return new SpaceTimeProgressionOverwrite<SamusProjectileSegmentBeat, ProgressionOverwrite>(programs);
    }

    /// <summary>
    /// A place with no overwrite yields null; null! only silences the nullable warning on the
    /// return type.
    /// </summary>
    private static ProgressionOverwrite Overwrite(SamusOverreadDocument.Overwrite? absent)
    {
        if (absent is not { } overwrite)
            return null!;
        DecidedFlags<StoryEvent> events = Decided(overwrite.Events, StoryEventsByName, "SpaceTime story event");
        // A null ZebetitesDestroyed matches neither bound, so it passes and is kept as null.
        if (overwrite.ZebetitesDestroyed is < 0 or > MaxZebetitesDestroyed)
            throw new InvalidDataException($"Samus overread file's SpaceTime overwrite leaves " +
                $"{overwrite.ZebetitesDestroyed} Zebetites destroyed, not 0 through {MaxZebetitesDestroyed}.");
        int? destroyed = overwrite.ZebetitesDestroyed;
        // Each area's boss names are combined with bitwise OR into one DefeatedBosses value.
        IReadOnlyDictionary<AreaId, DefeatedBosses> bosses = overwrite.AreaBosses.ToDictionary(
            area => Parse(AreaIdKeys.Installed, area.Key, "SpaceTime boss area"),
            area => area.Value.Aggregate(DefeatedBosses.None, (bosses, name) =>
                bosses | Parse(DefeatedBossesKeys.Installed, name, "SpaceTime boss")));
        DecidedFlags<ItemLocation> items = Decided(overwrite.CollectedItems, ItemLocationsByName,
            "SpaceTime item location");
        DecidedFlags<LockedDoor> doors = Decided(overwrite.OpenedDoors, LockedDoorsByName, "SpaceTime door");
        DecidedFlags<LoadStation> used = Decided(overwrite.UsedStations, UsedStationsByName, "SpaceTime used station");
        IReadOnlyDictionary<AreaId, bool> maps = overwrite.AreaMaps.ToDictionary(
            area => Parse(AreaIdKeys.Installed, area.Key, "SpaceTime map area"),
            area => area.Value);
        // The startup route is optional; only a non-null name is parsed.
        SaveStartupRoute? startupRoute = overwrite.SavedStartupRoute is null ? null
            : Parse(SaveStartupRouteKeys.Installed, overwrite.SavedStartupRoute, "SpaceTime startup route");
        return new ProgressionOverwrite(Events: events, ZebetitesDestroyed: destroyed, AreaBosses: bosses,
            CollectedItems: items, OpenedDoors: doors, UsedStations: used, AreaMaps: maps,
            SavedStartupRoute: startupRoute);
    }

    /// <summary>
    /// Reads two name lists into sets: those the overwrite decides and those it leaves on. Unknown
    /// names and duplicates within a list are rejected, and every set member must be decided;
    /// decided {A, B} with set {B} passes, set {C} is rejected, and an empty set always passes.
    /// </summary>
    private static DecidedFlags<T> Decided<T>(SamusOverreadDocument.DecidedMembers members,
        IReadOnlyDictionary<string, T> byName, string what)
    {
        HashSet<T> HashSet(IReadOnlyList<string> names, string list)
        {
            HashSet<T> members = new();
            foreach (string name in names)
            {
                if (!byName.TryGetValue(name, out T member))
                    throw new InvalidDataException($"Samus overread file names no {what} '{name}'.");
                if (!members.Add(member))
                    throw new InvalidDataException($"Samus overread file lists {what} '{name}' twice among those " +
                        $"its overwrite {list}.");
            }
            return members;
        }
        HashSet<T> decided = HashSet(members.Decided, "decides");
        HashSet<T> set = HashSet(members.Set, "leaves on");
        if (!set.IsSubsetOf(decided))
            throw new InvalidDataException($"Samus overread file's overwrite leaves on a {what} it does not decide.");
        return new DecidedFlags<T>(Decided: decided, Set: set);
    }

    /// <summary>
    /// Maps each program and step to the beat Chainsaw's fuse lands on. Per-program step counts are
    /// not checked here, but two keys parsing to the same step make Add throw; the program count is
    /// checked only after every entry has parsed, so an unknown name is reported first.
    /// </summary>
    private static ChainsawFuseAnimationShift<SamusProjectileSegmentBeat> ChainsawFuseShift(
        IReadOnlyDictionary<string, IReadOnlyDictionary<string, SamusOverreadDocument.Cursor>> landings)
    {
        Dictionary<SamusProjectileSegmentBeat, SamusProjectileSegmentBeat> shifts = new();
        foreach ((string name, IReadOnlyDictionary<string, SamusOverreadDocument.Cursor> byStep) in landings)
        {
            SamusProjectileSegment program = Parse(SamusProjectileSegmentKeys.Installed, name, "Chainsaw program");
            foreach ((string step, SamusOverreadDocument.Cursor cursor) in byStep)
                shifts.Add(new SamusProjectileSegmentBeat(program, ParseCount(step, $"{program} step")),
                    Cursor(cursor));
        }
        if (landings.Count != Enum.GetValues<SamusProjectileSegment>().Length)
            throw new InvalidDataException($"Samus overread file holds Chainsaw landings for {landings.Count} programs.");
        return new ChainsawFuseAnimationShift<SamusProjectileSegmentBeat>(shifts);
    }

    /// <summary>
    /// The unsigned casts turn a negative Position into a huge value, so one comparison accepts 0
    /// through Count inclusive; with 4 beats, positions 0 through 4 pass and -1 or 5 are rejected.
    /// </summary>
    private static SamusProjectileSegmentBeat Cursor(SamusOverreadDocument.Cursor cursor)
    {
        Ensure.NotNull(cursor, nameof(cursor));
        SamusProjectileSegment animation = Parse(SamusProjectileSegmentKeys.Installed, cursor.Animation,
            "animation position's animation");
        if ((uint)cursor.Position > (uint)SamusProjectileAnimations.Segments.Beats(animation).Count)
            throw new InvalidDataException($"Samus overread file names step {cursor.Position} of {animation}, " +
                $"which it does not have.");
        return new SamusProjectileSegmentBeat(animation, cursor.Position);
    }

    /// <summary>
    /// At least one admission is required; pose names are parsed and the flags are kept as given.
    /// </summary>
    private static PostureAdmissionBeyondTransitions<SamusPoseId> PostureAdmission(
        IReadOnlyDictionary<string, bool> admissions)
    {
        if (admissions.Count == 0)
            throw new InvalidDataException("Samus overread file holds no posture admissions.");
        return new PostureAdmissionBeyondTransitions<SamusPoseId>(admissions.ToDictionary(
            pair => Parse(SamusPoseIdKeys.Installed, pair.Key, "posture-admission pose"), pair => pair.Value));
    }

    /// <summary>
    /// Reads speeds and cooldowns only for beam combinations that cannot be equipped; each must
    /// appear in both sections. Speeds are converted with SignedEightEight.FromPixels, and both
    /// tables are then counted against these combinations, so extra entries are rejected.
    /// </summary>
    private static UnauthoredBeamFiring<SamusBeamCombination> UnauthoredFiring(
        IReadOnlyDictionary<string, SamusOverreadDocument.LaunchSpeeds> speeds,
        IReadOnlyDictionary<string, SamusOverreadDocument.Cooldowns> cooldowns)
    {
        Dictionary<SamusBeamCombination, SignedEightEight> cardinal = new();
        Dictionary<SamusBeamCombination, SignedEightEight> diagonal = new();
        Dictionary<SamusBeamCombination, BeamShotCooldowns> cooldownsByCombination = new();
        foreach (SamusBeamCombination combination in Enum.GetValues<SamusBeamCombination>().Where(beams =>
                     !beams.CanBeEquipped))
        {
            if (!speeds.TryGetValue(SamusBeamCombinationKeys.Installed.Of(combination),
                    out SamusOverreadDocument.LaunchSpeeds? launchSpeeds) || launchSpeeds is null)
                throw new InvalidDataException($"Samus overread file holds no launch speeds for {combination}.");
            cardinal.Add(combination, SignedEightEight.FromPixels(launchSpeeds.Cardinal));
            diagonal.Add(combination, SignedEightEight.FromPixels(launchSpeeds.Diagonal));
            if (!cooldowns.TryGetValue(SamusBeamCombinationKeys.Installed.Of(combination),
                    out SamusOverreadDocument.Cooldowns? cooldown) || cooldown is null || cooldown.Uncharged < 0 ||
                cooldown.Charged < 0 || cooldown.HeldFire < 0)
                throw new InvalidDataException($"Samus overread file holds no valid cooldowns for {combination}.");
            cooldownsByCombination.Add(combination, new BeamShotCooldowns(cooldown.Uncharged, cooldown.Charged,
                cooldown.HeldFire));
        }
        if (speeds.Count != cardinal.Count)
            throw new InvalidDataException($"Samus overread file holds launch speeds for {speeds.Count} " +
                $"combinations, not {cardinal.Count}.");
        if (cooldowns.Count != cooldownsByCombination.Count)
            throw new InvalidDataException($"Samus overread file holds cooldowns for {cooldowns.Count} " +
                $"combinations, not {cooldownsByCombination.Count}.");
        return new UnauthoredBeamFiring<SamusBeamCombination>(cardinal, diagonal, cooldownsByCombination);
    }

    /// <summary>
    /// Reads two departure angles for each pose in SamusOverreadDecoding.DrainedCrashPoses; each
    /// must lie from 0 through 255 before it goes to ShinesparkEchoDefinitions.Departure, and the
    /// closing count check rejects extra poses.
    /// </summary>
    private static DrainedCrashEchoDepartures<SamusPoseId, ShinesparkDepartureAngles> DrainedCrashDepartures(
        IReadOnlyDictionary<string, SamusOverreadDocument.CrashDepartures> departures)
    {
        Dictionary<SamusPoseId, ShinesparkDepartureAngles> byPose = new();
        foreach (SamusPoseId pose in SamusOverreadDecoding.DrainedCrashPoses)
        {
            if (!departures.TryGetValue(SamusPoseIdKeys.Installed.Of(pose),
                    out SamusOverreadDocument.CrashDepartures? departure) || departure is null ||
                departure.First is < 0 or > byte.MaxValue || departure.Second is < 0 or > byte.MaxValue)
                throw new InvalidDataException($"Samus overread file holds no valid crash departures for {pose}.");
            byPose.Add(pose, ShinesparkEchoDefinitions.Departure(departure.First, departure.Second));
        }
        if (departures.Count != byPose.Count)
            throw new InvalidDataException($"Samus overread file holds crash departures for {departures.Count} " +
                $"poses, not {byPose.Count}.");
        return new DrainedCrashEchoDepartures<SamusPoseId, ShinesparkDepartureAngles>(byPose);
    }

    /// <summary>
    /// Resolves a name through the installed key table for an enum and labels any failure with
    /// what, so every unknown name in the file reports the same way.
    /// </summary>
    private static T Parse<T>(InstalledKeys<T> keys, string name, string what) where T : struct, Enum =>
        keys.TryParse(name, out T value)
            ? value
            : throw new InvalidDataException($"Samus overread file names no {what} '{name}'.");

    /// <summary>
    /// NumberStyles.None accepts only plain digits, so "-1", "+1" and " 1" are rejected; a number
    /// too large for int also fails TryParse and is rejected.
    /// </summary>
    private static int ParseCount(string text, string what) =>
        int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out int value)
            ? value
            : throw new InvalidDataException($"Samus overread file names no {what} '{text}'.");

    /// <summary>
    /// If Begin returns false, nothing more is registered. Otherwise it names this type, registers
    /// the StoryEvent enum, and registers the four string-keyed map types used by the static
    /// lookups.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SamusOverreadServicesReader)))
            return;
        __registry.Name(typeof(SamusOverreadServicesReader),
            new StateGraphName("SuperMetroid.AssetExtraction.Samus.SamusOverreadServicesReader"));
        __registry.Enum<StoryEvent>(new StateGraphName("SuperMetroid.Core.Progression.StoryEvent"));
        __registry.Map<string, StoryEvent>();
        __registry.Map<string, ItemLocation>();
        __registry.Map<string, LockedDoor>();
        __registry.Map<string, LoadStation>();
    }
}
