using System.Runtime.CompilerServices;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Kzan;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Tests.Enemies;

public class EnemyBehaviorTests
{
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

    private static T Uninitialised<T>() => (T)RuntimeHelpers.GetUninitializedObject(typeof(T));
}
