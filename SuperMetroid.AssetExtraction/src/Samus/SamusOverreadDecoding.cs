/*
 * Builds a SamusOverreadDocument by reading cartridge tables and layouts for values the game reads
 * past their intended ends. Decode reads the projectile list layout and the animation layout once
 * and hands them to the helper methods, each of which returns one keyed dictionary for the
 * document. For the Space Time shot programs, the list position of each program beat becomes a
 * simulated word copy, and the bytes that copy writes into the progression slice are decoded into
 * named story events, bosses, items, doors, stations, maps and a startup route. The other helpers
 * read small per-pose or per-beam-combination records at fixed cartridge addresses, and they order
 * their keys by the listed enum order or by pose number.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.CartridgeTables;
using SuperMetroid.AssetExtraction.Progression;
using SuperMetroid.Core;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Samus;

internal static partial class SamusOverreadDecoding
{
    /// <summary>
    /// Poses whose drained-crash departure records are read; the array order is the key order of
    /// that dictionary.
    /// </summary>
    internal static readonly SamusPoseId[] DrainedCrashPoses = { SamusPoseId.SpinJumpRightPose, SamusPoseId.CrystalFlashRightPose };

    internal static SamusOverreadDocument Decode(IImportCartridgeSource cartridge)
    {
        // Both layouts are read once here and shared by the helpers below, so the cartridge is not
        // parsed again for each section.
        SamusProjectileListLayout lists = SamusProjectileListEntries.Read(cartridge);
        SamusAnimationLayout layout = SamusAnimationLayout.Read(cartridge);
        return new SamusOverreadDocument(
            29,
            layout.DocumentCueValueSteps(),
            layout.FramesAfterCues(),
            layout.ReadsPast(),
            layout.PlaceLandings(),
            layout.DelaysRead(cartridge),
            SpaceTimeOverwrites(cartridge, lists),
            ChainsawFuseLandings(lists),
            PostureAdmissions(cartridge),
            UnauthoredBeamLaunchSpeeds(cartridge),
            UnauthoredBeamCooldowns(cartridge),
            DrainedCrashDepartures(cartridge));
    }

    private static Dictionary<string, IReadOnlyDictionary<string, IReadOnlyDictionary<string, SamusOverreadDocument.Overwrite?>>>
        SpaceTimeOverwrites(IImportCartridgeSource cartridge, SamusProjectileListLayout lists)
    {
        Dictionary<string, IReadOnlyDictionary<string, IReadOnlyDictionary<string, SamusOverreadDocument.Overwrite?>>> shots = new();
        foreach (var segment in SpaceTimeShotPrograms())
        {
            Dictionary<string, IReadOnlyDictionary<string, SamusOverreadDocument.Overwrite?>> readers = new();
            // The loop runs to Count inclusive, so the position one past the last beat is also
            // recorded.
            for (int beat = 0; beat <= SamusProjectileAnimations.Segments.Beats(segment).Count; beat++)
            {
                int place = lists.Position(new SamusProjectileSegmentBeat(segment, beat));
                // Each beat key maps the five shot slots, 0 to 4, named by ShotPlaceName, to the
                // progression bytes that slot's copy would overwrite, or null when nothing lands
                // in the slice.
                readers.Add(beat.ToString(CultureInfo.InvariantCulture), Enumerable.Range(0, 5).ToDictionary(
                    SamusOverreadFormat.ShotPlaceName,
                    slot => SpaceTimeOverwrite(cartridge, place, slot),
                    StringComparer.Ordinal));
            }
            shots.Add(SamusProjectileSegmentKeys.Installed.Of(segment), readers);
        }
        return shots;
    }

    /// <summary>The shot programs reachable with Space Time installed, in table order.</summary>
    internal static SamusProjectileSegment[] SpaceTimeShotPrograms()
    {
        // Breadth-first closure: reachable blocks duplicates, and pending holds programs whose
        // phases are not yet followed.
        HashSet<SamusProjectileSegment> reachable = new();
        Queue<SamusProjectileSegment> pending = new();
        // Both plasma states are tried for every combination, so a program counts as reachable if
        // either state resolves to the Spacetime behaviour.
        foreach (bool plasma in new[] { false, true })
        foreach (SamusBeamCombination beams in SamusBeamCombinationKeys.ListedOrder)
        {
            if (SamusBeamShotBehaviors.Resolve(plasma, beams) == SamusShotBehaviors.Spacetime)
            {
                foreach (SamusProjectileSegment shot in EquippedBeamProjectilePrograms.BeamShotPrograms(beams, plasma))
                {
                    if (reachable.Add(shot))
                        pending.Enqueue(shot);
                }
            }
        }
        while (pending.TryDequeue(out var program))
        {
            foreach (AnimationPhase<SamusProjectileSegment> phase in SamusProjectileAnimations.StartingWith(program).Phases)
            {
                if (reachable.Add(phase.Segment))
                    pending.Enqueue(phase.Segment);
            }
        }
        // The result is filtered through the frame order, so the output follows table order rather
        // than discovery order, and a reachable segment missing from that order is dropped.
        return SamusProjectileFrameOrder.Segments.Where(reachable.Contains).ToArray();
    }

    private static SamusOverreadDocument.Overwrite? SpaceTimeOverwrite(IImportCartridgeSource cartridge,
        int place, int slot)
    {
        byte?[] written = new byte?[ProgressionSliceLayout.ByteCount];
        // Slot n starts writing at 2 × (n + 1), so slot 0 starts at 2 and slot 4 at 10.
        int destination = (slot + 1) * 2;
        // Source and destination both move in 2-byte steps and wrap at 16 bits. The loop continues
        // while source − 32, read as a signed 16-bit value, is negative. For example, place 20
        // starts at 14 and copies from 14, 16, …, 30, which is nine words.
        for (int source = ((place - 8) + 2) & 0xFFFF;
             (short)(source - 32) < 0;
             source = (source + 2) & 0xFFFF)
        {
            for (int wordInGroup = 0; wordInGroup < 2; wordInGroup++)
            {
                // Only the bytes whose shifted destination falls inside the slice are kept; the
                // rest of the copy lands outside progression and is ignored.
                int offset = destination + wordInGroup - 5728;
                if (offset >= 0 && offset < written.Length)
                {
                    int copySource = source + wordInGroup;
                    // A copied byte that lands in progression must come from 32768 to 65535,
                    // because below that range the source is not cartridge data that can be read
                    // here.
                    if (copySource < 32768 || copySource > 65535)
                        throw new InvalidDataException(
                            $"SpaceTime's copy from list position {place} in slot {slot} writes progression from scratch memory.");
                    written[offset] = cartridge.ReadCartridgeByte(0x800000 | copySource);
                }
            }
            destination = (destination + 2) & 0xFFFF;
        }
        return ProgressionOverwrite(written);
    }

    private static SamusOverreadDocument.Overwrite? ProgressionOverwrite(byte?[] slice)
    {
        // copied counts the unbroken run of written bytes from offset 0. A written byte after a
        // gap throws below, so the slice is always a prefix.
        int copied = 0;
        while (copied < slice.Length && slice[copied].HasValue)
            copied++;
        byte[] prefix = slice.Take(copied).OfType<byte>().ToArray();
        if (slice.Skip(copied).Any(value => value.HasValue))
            throw new InvalidDataException("SpaceTime's copy reaches progression other than from its start.");
        // Leading clamps each section to the written prefix. With copied = 3, Leading(0, 10) gives
        // 3 bytes, and Leading(5, 10) gives none, so that section is decoded as untouched.
        byte[] Leading(int start, int end) =>
            prefix[Math.Min(start, copied)..Math.Min(copied, end)];
        if (copied == 0)
            return null;
        int? startupRoute = null;
        // The startup route is read only when the copy runs past its offset. In that case the
        // slice must be complete, which means both bytes of the little-endian word are written.
        if (copied > ProgressionSliceLayout.LoadingGameStateOffset)
        {
            if (copied < ProgressionSliceLayout.ByteCount)
                throw new InvalidDataException("SpaceTime's copy replaces only half the saved loading state.");
            startupRoute = BinaryPrimitives.ReadUInt16LittleEndian(prefix.AsSpan(ProgressionSliceLayout.LoadingGameStateOffset));
        }
        BitTablePrefix events = ProgressionTableCodec.PrefixOverwrite(Leading(ProgressionSliceLayout.EventsOffset, ProgressionSliceLayout.BossBitsOffset));
        SamusOverreadDocument.DecidedMembers storyEvents = Named(
            ProgressionTableCodec.StoryEventsOf(events),
            StoryEventKeys.SavedOrder,
            storyEvent => StoryEventKeys.Installed.Of(storyEvent));
        int? zebetites = ProgressionTableCodec.ZebetitesDestroyedOf(events);
        // Bosses and maps are keyed per area by the codec's prefix decoding, and each area lists
        // the defeated flags in their listed order.
        Dictionary<string, IReadOnlyList<string>> bosses = ProgressionTableCodec.AreaBossesPrefix(Leading(ProgressionSliceLayout.BossBitsOffset, ProgressionSliceLayout.RoomChozoBitsOffset)).ToDictionary(
            area => AreaIdKeys.Installed.Of(area.Key),
            IReadOnlyList<string> (area) => [.. BossFlagNames(area.Value)]);
        SamusOverreadDocument.DecidedMembers items = Named(
            ProgressionTableCodec.CollectedItemsOf(ProgressionTableCodec.PrefixOverwrite(Leading(ProgressionSliceLayout.CollectedItemBitsOffset, ProgressionSliceLayout.OpenedDoorBitsOffset))),
            ItemLocationDefinitions.All,
            location => location.Name);
        SamusOverreadDocument.DecidedMembers doors = Named(
            ProgressionTableCodec.OpenedDoorsOf(ProgressionTableCodec.PrefixOverwrite(Leading(ProgressionSliceLayout.OpenedDoorBitsOffset, ProgressionSliceLayout.PaddingOffset))),
            LockedDoorDefinitions.All,
            door => door.Name);
        SamusOverreadDocument.DecidedMembers stations = Named(
            ProgressionTableCodec.UsedStationsOf(ProgressionTableCodec.UsedStationsPrefix(Leading(ProgressionSliceLayout.UsedSaveStationsOffset, ProgressionSliceLayout.MapStationsOffset))),
            LoadStationDefinitions.Usable,
            station => station.Name);
        Dictionary<string, bool> maps = ProgressionTableCodec.AreaMapsPrefix(Leading(ProgressionSliceLayout.MapStationsOffset, ProgressionSliceLayout.LoadingGameStateOffset)).ToDictionary(
            area => AreaIdKeys.Installed.Of(area.Key),
            area => area.Value);
        string? startup = startupRoute is int route
            ? SaveStartupRouteKeys.Installed.Of(SaveStartupRouteCodec.Route(route))
            : null;
        return new SamusOverreadDocument.Overwrite(
            storyEvents, zebetites, bosses, items, doors, stations, maps, startup);
    }

    private static SamusOverreadDocument.DecidedMembers Named<T>(DecidedFlags<T> decided, IReadOnlyList<T> kind, Func<T, string> name)
    {
        return new SamusOverreadDocument.DecidedMembers(
            kind.Where(decided.Decided.Contains).Select(name).ToList(),
            kind.Where(decided.Set.Contains).Select(name).ToList());
    }

    private static IEnumerable<string> BossFlagNames(DefeatedBosses bosses)
    {
        return DefeatedBossesKeys.ListedOrder
            .Where(flag => bosses.HasFlag(flag))
            .Select(flag => DefeatedBossesKeys.Installed.Of(flag));
    }

    private static Dictionary<string, IReadOnlyDictionary<string, SamusOverreadDocument.Cursor>> ChainsawFuseLandings(
        SamusProjectileListLayout lists)
    {
        Dictionary<string, IReadOnlyDictionary<string, SamusOverreadDocument.Cursor>> landings = new();
        foreach (SamusProjectileSegment segment in SamusProjectileFrameOrder.Segments)
        {
            Dictionary<string, SamusOverreadDocument.Cursor> cursors = new();
            for (int beat = 0; beat <= SamusProjectileAnimations.Segments.Beats(segment).Count; beat++)
            {
                // The fused position is the list position plus 28, wrapped to 16 bits. A result of
                // 0, for example from 0xFFE4, is skipped, as is a result that is not a known
                // segment beat.
                int fused = (lists.Position(new SamusProjectileSegmentBeat(segment, beat)) + 28) & 0xFFFF;
                if (fused != 0 && lists.TryPlaceAt(fused, out SamusProjectileSegmentBeat landing))
                    cursors.Add(beat.ToString(CultureInfo.InvariantCulture), new SamusOverreadDocument.Cursor(
                        SamusProjectileSegmentKeys.Installed.Of(landing.Segment), landing.Beat));
            }
            landings.Add(SamusProjectileSegmentKeys.Installed.Of(segment), cursors);
        }
        return landings;
    }

    private static Dictionary<string, bool> PostureAdmissions(IImportCartridgeSource cartridge)
    {
        // Only poses whose transition admission comes from the cartridge table are read. They are
        // ordered by pose number, and a pose is admitted when its byte at the table base plus that
        // number is zero.
        return Enum.GetValues<SamusPoseId>()
            .Where(pose => SamusPoseMetadata.PostureTransitionAdmission(pose) == SamusPostureTransitionAdmission.CartridgeTable)
            .OrderBy(pose => SamusPoseNumbers.Number(pose))
            .ToDictionary(
                pose => SamusPoseIdKeys.Installed.Of(pose),
                pose => cartridge.ReadCartridgeByte(9493877 + SamusPoseNumbers.Number(pose)) == 0);
    }

    private static Dictionary<string, SamusOverreadDocument.LaunchSpeeds> UnauthoredBeamLaunchSpeeds(
        IImportCartridgeSource cartridge)
    {
        // Only combinations that cannot be equipped are read, because their records hold no
        // authored values.
        return SamusBeamCombinationKeys.ListedOrder.Where(beams => !beams.CanBeEquipped).ToDictionary(
            beams => SamusBeamCombinationKeys.Installed.Of(beams),
            beams =>
            {
                // Each record is two 2-byte words per combination, so TableIndex 3 reads at base +
                // 12 and base + 14. Each word is converted from signed 8.8 to pixels.
                int record = 9487057 + beams.TableIndex * 2 * 2;
                return new SamusOverreadDocument.LaunchSpeeds(
                    new SignedEightEight(cartridge.ReadCartridgeWord(record)).Pixels,
                    new SignedEightEight(cartridge.ReadCartridgeWord(record + 2)).Pixels);
            });
    }

    private static Dictionary<string, SamusOverreadDocument.Cooldowns> UnauthoredBeamCooldowns(
        IImportCartridgeSource cartridge)
    {
        // There are three separate byte tables, each indexed directly by the combination's
        // TableIndex.
        return SamusBeamCombinationKeys.ListedOrder.Where(beams => !beams.CanBeEquipped).ToDictionary(
            beams => SamusBeamCombinationKeys.Installed.Of(beams),
            beams => new SamusOverreadDocument.Cooldowns(
                cartridge.ReadCartridgeByte(9486932 + beams.TableIndex),
                cartridge.ReadCartridgeByte(9486948 + beams.TableIndex),
                cartridge.ReadCartridgeByte(9486979 + beams.TableIndex)));
    }

    private static Dictionary<string, SamusOverreadDocument.CrashDepartures> DrainedCrashDepartures(
        IImportCartridgeSource cartridge)
    {
        return DrainedCrashPoses.ToDictionary(pose => SamusPoseIdKeys.Installed.Of(pose), pose =>
        {
            // Records are 2 bytes each and are indexed by the pose number relative to
            // DrainedStandingRightPose, so the pose right after it reads at base + 2 and base + 3.
            int record = 9491654 + (SamusPoseNumbers.Number(pose) - SamusPoseNumbers.Number(SamusPoseId.DrainedStandingRightPose)) * 2;
            return new SamusOverreadDocument.CrashDepartures(
                cartridge.ReadCartridgeByte(record),
                cartridge.ReadCartridgeByte(record + 1));
        });
    }
}
