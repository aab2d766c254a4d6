/*
 * Checks the debugger's object-graph serializer on game objects. Values and shared references must
 * survive a write and read, a stream written with one root type is refused when read as another,
 * and frozen sets load back as sets. Objects listed in a BoundObjectGraph must come back as the
 * same instances. The last test saves a running game after ten frames, reads it back against the
 * same installed content, binds it with BindGame and steps both games in lockstep. Each test
 * writes to a MemoryStream and rewinds it to position 0 before reading.
 */
using System.Collections.Frozen;
using SuperMetroid.AssetExtraction.Audio;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Frontend;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core.Frontend.Title.Artwork;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Saves;
using SuperMetroid.Diagnostics.Configuration;
using SuperMetroid.Diagnostics.Saves;
using SuperMetroid.Diagnostics.SaveStates;
using SuperMetroid.Diagnostics.Sessions;
using static SuperMetroid.Tests.TestObjects;

namespace SuperMetroid.Tests.Diagnostics;

public class DebuggerSaveStateTests
{
    [Fact]
    public void GameObjectsAreWrittenAndReadBackEqual()
    {
        // ResetBossesOnLoad is set so that EncounterResetOnLoad has a value; the assertions below
        // dereference it with !.
        var assists = new SuperMetroidGameOptions { GrantAllEquipment = true, ResetBossesOnLoad = true, EndingTimeOverrideMinutes = 90 }.ToAssists();
        var doors = new ProgressSet<LockedDoor>(LockedDoorDefinitions.All);
        // The set starts from all locked doors and gets one member, so Members must read back as
        // exactly that door's name.
        doors.Add(LockedDoorDefinitions.KraidGreyDoorFacingLeft);
        var clock = new GameClockReading(1, 2, 3, 4);
        // assists appears at both ends of the array, so the test checks that reference identity
        // survives across the graph, not just equality.
        object[] graph = [assists, doors, ControllerBindings.Default, clock, assists];

        using var state = new MemoryStream();
        DebuggerObjectGraphSerializer.Serialize(state, graph);
        state.Position = 0;
        var back = DebuggerObjectGraphSerializer.Deserialize<object[]>(state);

        var restored = Assert.IsType<GameplayAssists>(back[0]);
        // One object written twice is read back as one object.
        Assert.Same(restored, back[4]);
        Assert.Equal(assists.GrantedLoadout, restored.GrantedLoadout);
        // EndingTimeOverrideMinutes of 90 surfaces as EndingClearTimeMinutes of 90 on the assists.
        Assert.Equal(90, restored.EndingClearTimeMinutes);
        Assert.Equal(assists.EncounterResetOnLoad!.BossAreas, restored.EncounterResetOnLoad!.BossAreas);
        Assert.Equal(assists.EncounterResetOnLoad.ClearedEvents, restored.EncounterResetOnLoad.ClearedEvents);
        Assert.Equal(assists.EncounterResetOnLoad.ClearedDoors.Select(door => door.Name), restored.EncounterResetOnLoad.ClearedDoors.Select(door => door.Name));
        Assert.Equal(new[] { "KraidGreyDoorFacingLeft" }, Assert.IsType<ProgressSet<LockedDoor>>(back[1]).Members.Select(door => door.Name));
        Assert.Equal(ControllerBindings.Default, back[2]);
        Assert.Equal(clock, back[3]);
    }

    [Fact]
    public void StateOfAnotherRootTypeIsRefused()
    {
        using var state = new MemoryStream();
        DebuggerObjectGraphSerializer.Serialize(state, new object[] { new GameClockReading(1, 2, 3, 4) });
        state.Position = 0;
        // The stream's root is an object[], so reading it as GameplayAssists throws
        // InvalidDataException.
        Assert.Throws<InvalidDataException>(() => DebuggerObjectGraphSerializer.Deserialize<GameplayAssists>(state));
    }

    [Fact]
    public void AFrozenSetOfStringsThatADeclaredSetHoldsIsWrittenAndReadBack()
    {
        // A member declared as a set of strings may hold a frozen set, whose runtime class is not
        // generic but derives from FrozenSet<string>.
        StateGraphTypes.Shared.Add(registry => registry.Set<string>());
        var names = new[] { "Crateria", "Brinstar", "Norfair" }.ToFrozenSet();

        using var state = new MemoryStream();
        DebuggerObjectGraphSerializer.Serialize(state, new object[] { names });
        state.Position = 0;
        var back = DebuggerObjectGraphSerializer.Deserialize<object[]>(state);

        Assert.True(Assert.IsAssignableFrom<FrozenSet<string>>(back[0]).SetEquals(names));
    }

    [Fact]
    public void TheInstalledContentIsNamedNotWrittenAndBindsBackToTheSameObjects()
    {
        // Play's save states bind the installed session content. Artwork can only be installed
        // from a cartridge image, so this content's artwork is an empty shell.
        var clips = new ClipAudioLibrary(new BeatLength(1, 1), [], [], [], new InstalledClipFiles(Path.GetTempPath(), AudioSession.SampleRate));
        var content = new InstalledSessionContent(Uninitialised<GameArtwork>(), clips);

        using var state = new MemoryStream();
        // Only content is listed in the bound graph on each side, yet clips, which content holds,
        // must also come back as the same instance.
        DebuggerObjectGraphSerializer.Serialize(state, new object[] { clips, content }, new BoundObjectGraph([content]));
        state.Position = 0;
        var back = DebuggerObjectGraphSerializer.Deserialize<object[]>(state, new BoundObjectGraph([content]));

        Assert.Same(clips, back[0]);
        Assert.Same(content, back[1]);
    }

    [Fact]
    public void ARunningGameIsSavedAndRestoredOverItsContentAndStepsOn()
    {
        // Stand-in content with what the title draws: its gradient and a sprite sheet of no frames.
        // The title's music, which this content lacks, starts on its 18th frame.
        var clips = new ClipAudioLibrary(new BeatLength(1, 1), [], [], [], new InstalledClipFiles(Path.GetTempPath(), AudioSession.SampleRate));
        // With-expressions on Uninitialised records fill in just what the title uses: the title
        // gradient, and a Title sprite sheet whose frame lists are empty.
        var screen = Uninitialised<InstalledScreenContent>() with { TitleGradient = Uninitialised<TitleGradientPresentation>() };
        var titleSheet = new SpriteSheet(Uninitialised<SpriteImage>(), [], []);
        var artwork = Uninitialised<GameArtwork>() with
        {
            ScreenContent = screen,
            SpriteSheets = new InstalledSpriteSheets(new Dictionary<SpriteSheetId, SpriteSheet> { [SpriteSheetId.Title] = titleSheet }),
        };
        var content = new InstalledSessionContent(artwork, clips);
        // The game is stepped ten frames with no buttons before it is saved, so the restored copy
        // resumes at frame 10.
        SuperMetroidGame game = GameSessionComposer.Create(new SaveSlotStore(screen), new GameplayAssists(), content, null);
        for (int frame = 0; frame < 10; frame++)
            game.StepCaptured(ControllerButton.None);

        // As play's --save-state and --load-state do: the content is bound, and the restored game
        // is bound to it again.
        using var state = new MemoryStream();
        DebuggerObjectGraphSerializer.Serialize(state, game, new BoundObjectGraph([content]));
        state.Position = 0;
        SuperMetroidGame read = DebuggerObjectGraphSerializer.Deserialize<SuperMetroidGame>(state, new BoundObjectGraph([content]));
        // BindGame ties the game that was read back to the content and to a save file under the
        // temp directory.
        SuperMetroidGame restored = new DebuggerSaveStateLoadResult(read, default, []).BindGame(content, new GameSaveFile(Path.Combine(Path.GetTempPath(), "unwritten.json")));

        for (int frame = 0; frame < 5; frame++)
        {
            // Frame number and phase are compared before each step, so the first check covers the
            // saved frame itself and every later check follows a matching step on both games.
            Assert.Equal((game.CurrentFrame.FrameNumber, game.CurrentFrame.Phase), (restored.CurrentFrame.FrameNumber, restored.CurrentFrame.Phase));
            game.StepCaptured(ControllerButton.None);
            restored.StepCaptured(ControllerButton.None);
        }
        // Ten frames before the save plus five after it give frame 15.
        Assert.Equal(15, restored.CurrentFrame.FrameNumber);
    }
}
