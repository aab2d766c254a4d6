/*
 * Checks that enemy content uses the same keys when it is written and when it is read. Every
 * common spawner's installed key parses back to that spawner, and spawners are picked for the room
 * states that place or set up their objects. Auxiliary colours must resolve under their installed
 * family keys, and each Cacatac spike direction must show a distinct installed projectile frame.
 * Each test goes through the same key tables that the writers and readers use.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Cacatac;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.World.RoomStates;

namespace SuperMetroid.Tests.AssetExtraction;

public class EnemyInstalledKeyTests
{
    [Fact]
    public void SpawnedSheetsNameEachCommonSpawnerByAKeyThatReadsBack()
    {
        // As the enemy sheet composer writes a spawned sheet's common spawners.
        foreach (CommonSpawnedObjects common in CommonSpawners.All)
        {
            // Of and TryParse must be inverses for every member of CommonSpawners.All; a key that
            // parsed to a different spawner fails the equality below.
            string key = CommonSpawnerKeys.Installed.Of(common.Spawner);
            Assert.True(CommonSpawnerKeys.Installed.TryParse(key, out CommonSpawner parsed));
            Assert.Equal(common.Spawner, parsed);
        }
    }

    [Fact]
    public void CommonSpawnersRunInTheStatesThatPlaceOrSetUpTheirObjects()
    {
        // The Climb's escape state destroys the Old Tourian shaft wall; a placed downward gate runs the gate's spawner.
        RoomStateSettings gated = CrateriaRoomStateDefinitions.ClimbDefault with
        {
            ObjectPopulation = new("gated", [new RoomObjectPlacement(new(0, 0), new DownwardGateSetup())]),
        };

        // With the second list empty, the match comes from the given state alone: the escape state
        // for the shaft wall, and the gated copy of the Climb's default state for the gate.
        Assert.Contains(CommonSpawners.RunningIn([CrateriaRoomStateDefinitions.ClimbWhenZebesTimebombSet], []),
            common => common.Spawner == CommonSpawner.OldTourianEscapeShaftWallBehavior);
        Assert.Contains(CommonSpawners.RunningIn([gated], []), common => common.Spawner == CommonSpawner.DownwardGateBehavior);
    }

    [Fact]
    public void AuxiliaryColoursAreReadUnderTheirInstalledKeys()
    {
        // One row of one colour a family, its red level the palette's number.
        var document = new EnemyAuxiliaryColorDocument
        {
            Version = EnemyAuxiliaryColorFormat.Version,
            Families = EnemyAuxiliaryPaletteKeys.Installed.ByIdentity.ToDictionary(
                entry => entry.Value,
                entry => new[] { new[] { new PaletteRgb5 { Red = (int)entry.Key, Green = 0, Blue = 0 } } }),
        };

        // Write and Read run back to back in memory. Each family's only colour has a red level
        // equal to its enum value, so Wrecker's colour at row 0, colour 0 shows whether the right
        // family key was used.
        var catalog = EnemyAuxiliaryColorFiles.Read(new MemoryStream(EnemyAuxiliaryColorFiles.Write(document)));

        Assert.Equal(new PaletteRgb5 { Red = (int)EnemyAuxiliaryPalette.Wrecker, Green = 0, Blue = 0 }.ToRgbColor(),
            catalog.Resolve(EnemyAuxiliaryPalette.Wrecker, 0, 0));
    }

    [Fact]
    public void EachCacatacSpikeDirectionHoldsTheInstalledSpikeFrameOfItsOwnName()
    {
        // Single requires each direction's segment to hold exactly one beat. The ! and .Value
        // throw if that beat shows no frame; otherwise the frame index picks the frame's name.
        static string Held(CacatacSpikeDirection direction) =>
            EnemyProjectileFrameNameDefinitions.Names[CacatacProjectileAnimations.Segments.Beats(direction).Single().ShownFrame!.Value];
        HashSet<string> installed = [.. EnemyProjectilePresentationFrameSets.All.ToArray().Select(frame => frame.Name)];
        string[] held = [.. Enum.GetValues<CacatacSpikeDirection>().Select(Held)];

        // Every held name must be an installed frame name, and the next check makes sure no two
        // directions share a name.
        Assert.Subset(installed, held.ToHashSet());
        Assert.Equal(held.Length, held.Distinct().Count());
        Assert.Equal("cacatac_spike_up", Held(CacatacSpikeDirection.Up));
    }
}
