/*
 * Runs the play command: options are parsed, extracted content is required, settings.ini is read,
 * and Run does the work. An error that is not a refusal is first written out as a report when the
 * settings opt in, then rethrown. Run loads the installed content and builds the game from the
 * save file or a restored debugger state. It then steps one frame per pass: the buttons come from
 * a recording, the window, the keyboard or none, are written to any new recording, and the frame
 * is shown, its sound scaled and written, a door autosave taken and the pace kept.
 */
using System.Diagnostics;
using SuperMetroid.AssetExtraction.Audio;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.AssetExtraction.Installation;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Frontend;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Saves;
using SuperMetroid.Diagnostics.Configuration;
using SuperMetroid.Diagnostics.Saves;
using SuperMetroid.Diagnostics.Sessions;
using SuperMetroid.Stubs;

namespace SuperMetroid;

public static partial class Program
{
    /// <summary>One frame of the console's NTSC display.</summary>
    private static readonly TimeSpan FrameTime = TimeSpan.FromSeconds(1 / 60.0988);

    /// <summary>
    /// <c>play ROOT</c>: plays from the content installed in ROOT/game with the settings of
    /// ROOT/settings.ini and the save slots of ROOT/saves, a frame at a time, until the player
    /// quits, the controller recording ends or the frames asked for have run.
    /// </summary>
    static partial void Play(string root, string[] options, ref int exit)
    {
        // An option line Parse rejects returns with exit still at Usage, so Main prints the usage
        // text.
        if (PlayCommandLine.Parse(options) is not { } line)
            return;
        var installation = new GameInstallation(Path.GetFullPath(root));
        installation.RequireExtractedContent();
        HostOptions settings = HostOptionsIni.Read(Path.Combine(installation.Root, "settings.ini"));
        try
        {
            Run(installation, settings, line);
        }
        catch (Exception error) when (settings.ReportErrorsToGitHub && !IsRefusal(error))
        {
            // After the report is written, throw rethrows the same exception so it still leaves
            // Play; refusals never pass this filter, so they go unreported to Main, which catches
            // only them.
            StandInErrorReporter.Report(settings.GitHubErrorRepository, error, Path.Combine(installation.Root, "error-reports"));
            throw;
        }
        exit = 0;
    }

    private static void Run(GameInstallation installation, HostOptions settings, PlayCommandLine line)
    {
        InstalledScreenContent maps = installation.LoadMaps();
        InstalledEnemyArtwork enemies = installation.LoadEnemyTiles();
        InstalledSamusBody samusBody = installation.LoadSamusBody();
        GameArtwork artwork = installation.LoadGameArtwork(maps, installation.LoadProjectiles(), enemies, samusBody);
        InstalledClipAudioLibrary clips = installation.LoadAudioClips();
        var content = new InstalledSessionContent(artwork, clips.Clips);
        // The artwork identity pairs plus one for the audio clips; this same list goes into every
        // state restore and save, door autosaves included.
        KeyValuePair<string, string>[] identity =
            [.. InstalledArtworkIdentity.Create(artwork, enemies, samusBody), new("audio", clips.ContentIdentity)];

        // A recording was played with its own map reveal, and replays with it.
        SuperMetroidGameOptions gameOptions = settings.Game;
        IEnumerator<ControllerButton>? recorded = null;
        if (line.Input is not null)
        {
            (var mapReveal, IReadOnlyList<ControllerButton> frames) = ControllerRecording.Read(line.Input);
            // The recording's map reveal replaces the one from settings.ini, and a recording
            // written with --record is then tagged with this reveal too.
            gameOptions = gameOptions with { MapReveal = mapReveal };
            recorded = frames.GetEnumerator();
        }

        string savesDirectory = Directory.CreateDirectory(Path.Combine(installation.Root, "saves")).FullName;
        var saveFile = new GameSaveFile(Path.Combine(savesDirectory, "SuperMetroid" + GameSaveJsonFormat.FileExtension));
        // Loaded against the maps; when an older SRAM save was taken over into the JSON file, the
        // message below names both paths.
        GameSaveLoadResult saves = GameSaveFileStore.Load(saveFile.Path, maps);
        if (saves.MigratedLegacySram)
            Console.WriteLine($"saves: {GameSaveFileStore.LegacySramPath(saves.JsonPath)} taken over into {saves.JsonPath}");

        SuperMetroidGame? game = null;
        if (line.LoadState is null)
        {
            game = GameSessionComposer.Create(saves.Saves, gameOptions.ToAssists(), content, saveFile);
        }
        else
        {
            RestoreState(line.LoadState, content, identity, saveFile, ref game);
            // game stays null only when RestoreState has no implementation, because a call to a
            // partial void method without one is removed.
            if (game is null)
                throw new InvalidDataException($"Debugger save states are not in this build: {line.LoadState} can't be restored.");
            // Assists come from the current settings, not from the restored state.
            game.ApplyAssists(gameOptions.ToAssists());
        }

        using Direct3D11Display? window = OperatingSystem.IsWindows() ? new Direct3D11Display("Super Metroid") : null;
        var standIn = new StandInDisplay(Console.Out);
        var keyboard = new ConsoleKeyboard();
        // Frames are paced to the console's rate only while a player is at the keys.
        bool paced = recorded is null && (window is not null || !Console.IsInputRedirected);
        using ControllerRecording? recording = line.Record is null ? null : ControllerRecording.Create(line.Record, gameOptions.MapReveal);
        using StandInAudioOutput? audio = settings.AudioEnabled
            ? new StandInAudioOutput(Console.Out, AudioSession.SampleRate, AudioSession.ChannelCount)
            : null;
        // One buffer holds every frame's samples in turn.
        short[] pcm = new short[AudioSession.PcmSamplesPerFrame];
        string autosave = Path.Combine(installation.Root, "states", "door-autosave.state");
        // Seeded with the door active at the start, so a game restored during a transition is not
        // autosaved on its first frame.
        DoorDefinition? door = game.GameplayActiveDoor;
        var clock = Stopwatch.StartNew();

        // Without --frames there is no limit and only a null read ends the loop; with --frames 0
        // nothing is stepped, though a --save-state is still written.
        for (int frame = 0; line.Frames is not int limit || frame < limit; frame++)
        {
            // Sources in priority order: the recording, which gives null once exhausted, then the
            // window, then the console keyboard; with redirected input and no window, every frame
            // gets no buttons and this branch never yields null.
            ControllerButton? read = recorded is not null ? (recorded.MoveNext() ? recorded.Current : null)
                : window is not null ? window.ReadButtons()
                : !Console.IsInputRedirected ? keyboard.Read()
                : ControllerButton.None;
            if (read is not ControllerButton buttons)
                break;
            // Written before stepping, so the recording holds exactly the buttons each stepped
            // frame received.
            recording?.Write(buttons);

            CapturedFrontendFrame shown = game.StepCaptured(buttons);
            if (window is not null)
                window.Show(shown);
            else
                standIn.Show(shown);

            if (audio is not null)
            {
                // The game's samples are copied, scaled to the master volume and written only when
                // audio is enabled.
                game.CopyAudioFrame(pcm);
                Scale(pcm, settings.MasterVolumePercent);
                audio.Write(pcm);
            }

            // A save is taken only when the active door differs from the previous frame's, so a
            // transition that stays active over several frames saves once.
            if (settings.DoorTransitionAutosave && game.GameplayActiveDoor is { } through && !Equals(through, door))
            {
                bool saved = false;
                SaveState(autosave, game, content, identity, $"door {through.Name}: ", ref saved);
            }
            door = game.GameplayActiveDoor;

            // Measured against the schedule from the loop's start, not the last frame: frame 0
            // targets one frame time (about 16.64 ms) after start, and a late frame shortens the
            // following sleeps instead of shifting every later one.
            TimeSpan wait = FrameTime * (frame + 1) - clock.Elapsed;
            if (paced && wait > TimeSpan.Zero)
                Thread.Sleep(wait);
        }

        if (line.SaveState is not null)
        {
            bool saved = false;
            SaveState(line.SaveState, game, content, identity, "", ref saved);
            // saved stays false only when SaveState has no implementation, since its call is then
            // removed.
            if (!saved)
                throw new InvalidDataException($"Debugger save states are not in this build: {line.SaveState} can't be written.");
        }
        FrontendFrame last = game.CurrentFrame;
        Console.WriteLine($"stopped at frame {last.FrameNumber}, phase {last.Phase} ({last.GameState})");
    }

    /// <summary>Scales a frame of samples to the master volume.</summary>
    private static void Scale(Span<short> pcm, int percent)
    {
        // At 100 the samples pass untouched.
        if (percent == 100)
            return;
        // The product is taken in int before clamping: at 150, 30000 × 150 / 100 = 45000 clamps to
        // 32767, and at 50, -20001 gives -10000 because integer division truncates toward zero.
        for (int index = 0; index < pcm.Length; index++)
            pcm[index] = (short)Math.Clamp(pcm[index] * percent / 100, short.MinValue, short.MaxValue);
    }
}
