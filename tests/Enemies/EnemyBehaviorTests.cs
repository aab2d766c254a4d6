using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Beetom;
using SuperMetroid.Core.Enemies.Kzan;
using SuperMetroid.Core.Enemies.WorkRobots;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.World;
using static SuperMetroid.Tests.TestObjects;

namespace SuperMetroid.Tests.Enemies;

public class EnemyBehaviorTests
{
    /// <summary>
    /// A Beetom far from Samus hops left as often as right, short and long, over the eight values
    /// the low three bits of its draw take.
    /// </summary>
    [Fact]
    public void AFarBeetomHopsLeftAsOftenAsRight()
    {
        var random = new SharedRandom();
        var services = new RoomEnemyRuntimeServices(new SharedGameState(random), null!, null!, null!, null!, null!);
        var room = new EnemyRoomBinding(Uninitialised<EnemySession>(), Uninitialised<CompiledRoomEnemyDefinitions>(), services, AreaId.Brinstar);
        var beetom = new BeetomBehavior(room, null!, null!, null!, null!, null!);
        var hops = new List<(BeetomAction, HorizontalDirection)>();
        for (var value = 0; value < 8; value++)
        {
            while ((random.State.Next().Value & 7) != value) random.Advance();
            var state = new BeetomEnemyState(null, BeetomAction.ChooseIdleCrawlOrHop);
            beetom.ChooseDistantBeetomAction(state);
            if (state.Action != BeetomAction.StartIdling) hops.Add((state.Action, state.Heading));
        }

        foreach (var hop in new[] { BeetomAction.StartShortHop, BeetomAction.StartLongHop })
            Assert.Equal(hops.Count(h => h == (hop, HorizontalDirection.Left)), hops.Count(h => h == (hop, HorizontalDirection.Right)));
    }

    /// <summary>
    /// A Kzan's bottom runs its main AI and so keeps under the top as the top moves.
    /// </summary>
    [Fact]
    public void AKzansBottomFollowsItsTopOnEveryUpdate()
    {
        var places = new EnemyPlaces();
        var registrar = new EnemySpeciesRegistrar();
        registrar.Add(new KzanBehavior(places, Uninitialised<EnemyAudioQueue>()));
        var top = places.InUpdateOrder[0];
        var bottom = places.InUpdateOrder[1];
        var creation = (SpeciesSpawnCreation<EnemySpawnSettings>)registrar.Placed[EnemyDefinitionId.KzanBottom];
        var built = creation.Create(Uninitialised<RoomEnemyOccupant>(), Uninitialised<EnemySpawnSettings>(), bottom, Uninitialised<EnemyCommonParticipation>());

        top.Position = FixedPosition<RoomPixels>.FromWhole(new(64, 120));
        built.MainAi?.RunMainAi(null!);

        Assert.Equal(new Position16<RoomPixels>(64, 120 + KzanMotionDefinitions.BottomBelowTop), bottom.Position.Whole);
    }

    /// <summary>
    /// A shot work robot facing left plays the hit pose for the side Samus is on: ahead of it on
    /// its left, behind it on its right.
    /// </summary>
    [Fact]
    public void AShotWorkRobotFacingLeftPlaysThePoseForSamussSide()
    {
        var robot = new RoomEnemyPlace(0, new RemovedEnemyLeftovers<IEnemyEntity>()) { Health = 100, Position = FixedPosition<RoomPixels>.FromWhole(new(100, 100)) };
        var samus = NewSamus();
        var state = new WorkRobotEnemyState { Facing = HorizontalDirection.Left };

        samus.Position = FixedPosition<RoomPixels>.FromWhole(new(50, 100));
        WorkRobotBehavior.ResolveWorkRobotShotAfterCommon(robot, state, samus);
        Assert.Equal(WorkRobotSegment.FacingLeftShotSamusAhead, state.Playback.PlayingSegment);

        samus.Position = FixedPosition<RoomPixels>.FromWhole(new(150, 100));
        WorkRobotBehavior.ResolveWorkRobotShotAfterCommon(robot, state, samus);
        Assert.Equal(WorkRobotSegment.FacingLeftShotSamusBehind, state.Playback.PlayingSegment);
    }
}
