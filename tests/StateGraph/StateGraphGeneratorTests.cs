/*
 * Tests the generated state-graph registration on real game types through a recording registry.
 * Each test calls a type's generated __StateRegister, or Describe on an instance, and checks the
 * name, node and method calls recorded. Most then write an instance and read it back with
 * RoundTrip, comparing the names written, their order and the restored values. Names in
 * parentheses are constructor arguments, and entries named "#" are part of the sequence compared.
 * The last tests go through DebuggerObjectGraphSerializer or call the recorded writer and reader
 * delegates by hand.
 */
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using SuperMetroid.Core;
using SuperMetroid.Core.Areas.Ceres;
using SuperMetroid.Core.Bosses.Phantoon;
using SuperMetroid.Core.Bosses.Botwoon;
using SuperMetroid.Core.Bosses.MotherBrain;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Dragon;
using SuperMetroid.Core.Enemies.FallingSparks;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Enemies.SpacePirates;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Frontend;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Hud;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Diagnostics.SaveStates;
using static SuperMetroid.Tests.TestObjects;

namespace SuperMetroid.Tests.StateGraph;

/// <summary>
/// The generator's rules, through first-commit types whose state-graph members it writes.
/// </summary>
public sealed class StateGraphGeneratorTests
{
    [Fact]
    public void FieldsGoOutInDeclarationOrderAndComeBackEqual()
    {
        RecordingRegistry registry = new();
        // Each test registers the type before using the registry, which then holds the writer and
        // reader delegates for it, as the last test reads directly.
        BotwoonSpeedStage.__StateRegister(registry);
        // A shared definition instance serves as the value written.
        BotwoonSpeedStage stage = BotwoonSpeedStageDefinitions.BelowHalf;

        (List<(string Field, object? Value)> written, BotwoonSpeedStage restored) = registry.RoundTrip(stage);

        // After the leading "#", the four fields and Name follow in the order the type declares
        // them.
        Assert.Equal(["#", "MovementSpeed", "SegmentSpacingEntries", "SpitSpeed", "Name"], written.Select(w => w.Field));
        // Compared field by field rather than through instance equality.
        Assert.Equal((stage.MovementSpeed, stage.SegmentSpacingEntries, stage.SpitSpeed, stage.Name),
                     (restored.MovementSpeed, restored.SegmentSpacingEntries, restored.SpitSpeed, restored.Name));
    }

    [Fact]
    public void RecordArgumentsAreRestoredBeforeItsOwnFields()
    {
        RecordingRegistry registry = new();
        CeresHazeStrength.__StateRegister(registry);
        CeresHazeStrength strength = new(5);

        (List<(string Field, object? Value)> written, CeresHazeStrength restored) = registry.RoundTrip(strength);

        // The positional argument is written ahead of the property of the same name, each after
        // its own "#" entry.
        Assert.Equal(["#", "(FadeSteps)", "#", "FadeSteps"], written.Select(w => w.Field));
        // Records compare by value, so this checks the restored record matches in every member.
        Assert.Equal(strength, restored);
    }

    [Fact]
    public void PropertiesThatKeepTheirOwnFieldGoOutInTheirGivenOrderAndComeBack()
    {
        RecordingRegistry registry = new();
        SamusLoadout.__StateRegister(registry);
        SamusLoadout loadout = new()
        {
            Equipment = SamusEquipmentFlags.None, CollectedBeams = SamusBeamFlags.None, EquippedBeams = SamusBeamFlags.None,
            Energy = 99, ReserveEnergy = 100, ReserveTankMode = default, Missiles = 5, SuperMissiles = 3, PowerBombs = 2,
            CollectsEveryItemLocation = true,
        };

        (List<(string Field, object? Value)> written, SamusLoadout restored) = registry.RoundTrip(loadout);

        Assert.Equal(["#", "Equipment", "CollectedBeams", "EquippedBeams", "Energy", "ReserveEnergy", "ReserveTankMode",
                      "Missiles", "SuperMissiles", "PowerBombs", "CollectsEveryItemLocation"], written.Select(w => w.Field));
        // Record equality covers every property set in the initializer, including the bool at the
        // end.
        Assert.Equal(loadout, restored);
    }

    [Fact]
    public void StaticClassOnlyRegistersItsNameAndTheTypesItsFieldsHold()
    {
        RecordingRegistry registry = new();

        // A static class has no instance to write, so only its name and the node it refers to are
        // expected.
        BotwoonSpeedStageDefinitions.__StateRegister(registry);

        // The exact list checks both the order and that nothing else is registered; the node is
        // the type the fields hold, not the static class.
        Assert.Equal(["Name SuperMetroid.Core.Bosses.Botwoon.BotwoonSpeedStageDefinitions",
                      "Node SuperMetroid.Core.Bosses.Botwoon.BotwoonSpeedStage"], registry.Calls);
    }

    [Fact]
    public void GenericTypeIsNamedByItsDefinitionWithItsTypeArguments()
    {
        RecordingRegistry registry = new();
        RequestedSound<int>.__StateRegister(registry);

        // The declared name is the open generic's name with its backtick arity, and the type
        // argument is kept separately.
        Assert.Equal("SuperMetroid.Core.Compatibility.RequestedSound`1", registry.Names[typeof(RequestedSound<int>)].Declared);
        Assert.Equal([typeof(int)], registry.Names[typeof(RequestedSound<int>)].Arguments);
        Assert.Equal(new RequestedSound<int>(7), registry.RoundTrip(new RequestedSound<int>(7)).Restored);
    }

    [Fact]
    public void NestedCasesOfAStateGraphTypeAreRegisteredWithItAndComeBack()
    {
        RecordingRegistry registry = new();
        MessageBoxStep.__StateRegister(registry);

        // Nested cases appear under the outer name joined by "+", and registering the outer type
        // alone is enough to register them.
        Assert.Contains("Node SuperMetroid.Core.Hud.MessageBoxStep+Answered", registry.Calls);
        Assert.Contains("Node SuperMetroid.Core.Hud.MessageBoxStep+NothingAsked", registry.Calls);
        // A nested case round-trips and compares equal by value.
        Assert.Equal(new MessageBoxStep.Answered(SaveChoice.No), registry.RoundTrip(new MessageBoxStep.Answered(SaveChoice.No)).Restored);
    }

    [Fact]
    public void AHandWrittenPartRegistersThePlaybackItsBaseHolds()
    {
        RecordingRegistry registry = new();
        DragonWingState.__StateRegister(registry);

        // Registering the wing state also registers the open generic playback type held by its
        // base.
        Assert.Contains("Node SuperMetroid.Core.Animation.AnimationPlayback`1", registry.Calls);
    }

    [Fact]
    public void ATypeOfThePartThatAFieldHoldsIsRegisteredWithItsHolder()
    {
        RecordingRegistry registry = new();
        TokenizedP3State.__StateRegister(registry);

        // The field's type is registered through its holder, and then round-trips on its own.
        Assert.Contains("Node SuperMetroid.Core.Bosses.MotherBrain.Fixed88", registry.Calls);
        Assert.Equal(new Fixed88(0x1234), registry.RoundTrip(new Fixed88(0x1234)).Restored);
    }

    [Fact]
    public void AGenericTypeHeldAsItsBaseDescribesItsOwnClosedForm()
    {
        RecordingRegistry registry = new();
        // The runner is obtained without its closed type being named, and must implement the node
        // interface.
        IStateGraphNode runner = Assert.IsAssignableFrom<IStateGraphNode>(EnemyProjectileCueRunners.Common<SaveStationElectricitySegment>());

        // Describing from the instance records the name of its runtime closed type.
        runner.Describe(registry);

        Assert.Equal("SuperMetroid.Core.Enemies.Projectiles.EnemyProjectileCueRunners+CommonRunner`1", registry.Names[runner.GetType()].Declared);
        Assert.Equal([typeof(SaveStationElectricitySegment)], registry.Names[runner.GetType()].Arguments);
    }

    [Fact]
    public void ACatalogMemberIsReadBackAsTheCatalogsOwnInstance()
    {
        using MemoryStream state = new();
        // The member sits in an object array, so its static type while written is object.
        DebuggerObjectGraphSerializer.Serialize(state, new object[] { EnemyGrappleResponse.Unreactive.Instance });
        // The stream is rewound before reading back.
        state.Position = 0;

        object[] back = DebuggerObjectGraphSerializer.Deserialize<object[]>(state);

        // Same, not Equal: reading back yields the catalog's existing instance rather than a new
        // object.
        Assert.Same(EnemyGrappleResponse.Unreactive.Instance, back[0]);
    }

    [Fact]
    public void AStateGraphMethodIsRegisteredAsTheDelegateItIsMadeInto()
    {
        RecordingRegistry registry = new();

        GameplayGamePhases.__StateRegister(registry);

        // A method registers as declaring type, "::", name and parameter types in parentheses; a
        // parameterless method gets empty parentheses.
        Assert.Contains("Method SuperMetroid.Core.Frontend.GameplayGamePhases::RunMainGameplay(SuperMetroid.Core.Input.ControllerButton,SuperMetroid.Core.Frontend.LoadedGameplay)", registry.Calls);
        Assert.Contains("Method SuperMetroid.Core.Frontend.GameplayGamePhases::MainGameplayName()", registry.Calls);
    }

    [Fact]
    public void TheRestoreReadsTheOwnFieldsAWrittenOutWriterWritesAndNoOthers()
    {
        RecordingRegistry registry = new();
        GamePhase.__StateRegister(registry);
        // The step is a plain lambda, not one of the registered methods.
        Action<ControllerButton, LoadedGameplay> step = (_, _) => { };
        GamePhase phase = new(SuperMetroidGameState.MainGameplay, PhaseRandomStep.RuntimeOwned, step, GameplayGamePhases.MainGameplayName);

        (List<(string Field, object? Value)> written, GamePhase restored) = registry.RoundTrip(phase);

        // Only the four constructor arguments are written, between two "#" entries, and no own
        // fields follow.
        Assert.Equal(["#", "(state)", "(randomStep)", "(step)", "(name)", "#"], written.Select(w => w.Field));
        // The step delegate is left out of the comparison.
        Assert.Equal((phase.State, phase.RandomStep, phase.Name), (restored.State, restored.RandomStep, restored.Name));
    }

    [Fact]
    public void ATableAGetterBuildsOnFirstUseIsLeftOut()
    {
        RecordingRegistry registry = new();
        PhantoonTimerSchedule.__StateRegister(registry);
        // Picks holds PickCount copies of Medium.
        PhantoonTimerSchedule schedule = new(new PhantoonTimerDurations(1, 2, 3), [.. Enumerable.Repeat(PhantoonTimerLength.Medium, PhantoonTimerSchedule.PickCount)]);

        (List<(string Field, object? Value)> written, PhantoonTimerSchedule restored) = registry.RoundTrip(schedule);

        // Only Durations and Picks are written; the table a getter builds on first use is absent.
        Assert.Equal(["#", "Durations", "Picks"], written.Select(w => w.Field));
        Assert.Equal((schedule.Durations, schedule.Picks), (restored.Durations, restored.Picks));
    }

    [Fact]
    public void AnArgumentUsedOnlyToSetFieldsIsWrittenAgainFromThemAndTheFieldsComeBack()
    {
        RecordingRegistry registry = new();
        CeresDoorBehavior.__StateRegister(registry);
        CeresDoorBehavior doors = new(new CeresDoorBehaviorDependencies
        {
            Room = Uninitialised<EnemyRoomBinding>(), Earthquake = Uninitialised<RoomEarthquake>(), Audio = Uninitialised<EnemyAudioQueue>(),
            Presentation = Uninitialised<EnemyPresentation>(), Projectiles = Uninitialised<EnemyProjectileEngine>(), CeresEscape = null!,
        }) { ElevatorRoomGlowStep = 3 };

        (List<(string Field, object? Value)> written, CeresDoorBehavior restored) = registry.RoundTrip(doors);

        // The dependencies argument is written again from the fields, so its Room is the
        // behaviour's own Room object.
        var dependencies = Assert.IsType<CeresDoorBehaviorDependencies>(written.Single(w => w.Field == "(dependencies)").Value);
        Assert.Same(doors.Room, dependencies.Room);
        // The escape quake is compared by reference with the original's.
        Assert.Same(doors.EscapeQuake, restored.EscapeQuake);
        // Room and Presentation are compared by equality, along with the glow step of 3 set in the
        // initializer.
        Assert.Equal((doors.Room, doors.Presentation, 3), (restored.Room, restored.Presentation, restored.ElevatorRoomGlowStep));
    }

    [Fact]
    public void ArgumentsHandedToABaseOfSeveralConstructorsAreReadFromTheOneTheOthersHandOnTo()
    {
        RecordingRegistry registry = new();
        GoldNinjaSpacePirateEntity.__StateRegister(registry);
        // Kept in locals so the arguments written can be checked by reference.
        var common = Uninitialised<EnemyCommonParticipation>();
        var state = Uninitialised<NinjaSpacePirateEnemyState>();
        GoldNinjaSpacePirateEntity ninja = new(Uninitialised<NinjaSpacePirateBehavior>(), Uninitialised<RoomEnemyOccupant>(), Uninitialised<RoomEnemyPlace>(),
            common, Uninitialised<NinjaSpacePirateSpawnSettings>(), state);

        (List<(string Field, object? Value)> written, GoldNinjaSpacePirateEntity restored) = registry.RoundTrip(ninja);

        // The arguments written are the very objects this constructor received.
        Assert.Same(common, written.Single(w => w.Field == "(common)").Value);
        Assert.Same(state, written.Single(w => w.Field == "(state)").Value);
        // The place comes back as the same reference.
        Assert.Same(ninja.Place, restored.Place);
    }

    [Fact]
    public void AReadonlyFieldOfABaseIsSetAgainFromTheSavedValue()
    {
        RecordingRegistry registry = new();
        FallingSparkAnimation.__StateRegister(registry);
        FallingSparkAnimation spark = new(FallingSparkSegment.HitFloor);
        RecordingWriter writer = new();
        ((Action<IStateGraphWriter, FallingSparkAnimation>)registry.Nodes[typeof(FallingSparkAnimation)][0])(writer, spark);
        // a reader rebuilds the saved cue runner as an object of its own, not the shared one
        int cues = writer.Written.FindIndex(w => w.Field == "_cues");
        // The written cue runner is swapped for a fresh uninitialised object of the same runtime
        // type, so the read can be traced to the saved value.
        object saved = RuntimeHelpers.GetUninitializedObject(writer.Written[cues].Value!.GetType());
        writer.Written[cues] = ("_cues", saved);

        // Entry 1 is the reader, fed the edited list through a replay reader.
        FallingSparkAnimation restored = ((Func<IStateGraphReader, FallingSparkAnimation>)registry.Nodes[typeof(FallingSparkAnimation)][1])(new ReplayReader(writer.Written));

        // The base's private readonly _cues field, read by reflection, must hold the swapped-in
        // object, so the reader set it from the saved value.
        Assert.Same(saved, typeof(EnemyProjectileTypedAnimation<FallingSparkSegment, EnemyProjectileFrameId, EnemyProjectileCommonCue>)
            .GetField("_cues", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)!.GetValue(restored));
        // The playing segment also comes back as HitFloor.
        Assert.Equal(FallingSparkSegment.HitFloor, restored.PlayingSegment);
    }
}
