using SuperMetroid.Core.Frontend;
using SuperMetroid.Core.Saves;
using SuperMetroid.Diagnostics.Saves;
using SuperMetroid.Diagnostics.Sessions;

namespace SuperMetroid;

/// <summary>
/// The program's start. <c>install ROOT</c> fills ROOT/game from the user's own cartridge image in
/// ROOT/import; <c>play ROOT</c> plays the game from that content. Each command lives in its own file.
/// </summary>
public static partial class Program
{
    private const int Refused = 1;
    private const int Usage = 2;

    public static int Main(string[] args)
    {
        int exit = Usage;
        try
        {
            switch (args)
            {
                case ["install", string root]:
                    Install(root, ref exit);
                    break;
                case ["play", string root, .. string[] options]:
                    Play(root, options, ref exit);
                    break;
            }
        }
        catch (Exception error) when (IsRefusal(error))
        {
            Console.Error.WriteLine(error.Message);
            return Refused;
        }

        if (exit == Usage)
        {
            Console.Error.WriteLine("""
                usage: SuperMetroid install ROOT
                       SuperMetroid play ROOT [--frames N] [--input RECORDING] [--record RECORDING]
                                              [--load-state FILE] [--save-state FILE]
                """);
        }
        return exit;
    }

    /// <summary>The refusals the parts state: a missing cartridge image, content that is missing or
    /// incomplete, a file of the wrong form (a save file among them).</summary>
    private static bool IsRefusal(Exception error) =>
        error is FileNotFoundException or DirectoryNotFoundException or InvalidDataException or SaveLoadException;

    static partial void Install(string root, ref int exit);

    static partial void Play(string root, string[] options, ref int exit);

    // Debugger save states (Program.States.cs); without them play refuses a state it is asked to
    // restore or save.
    static partial void RestoreState(string path, InstalledSessionContent content,
        IReadOnlyList<KeyValuePair<string, string>> identity, GameSaveFile saveFile, ref SuperMetroidGame? game);

    static partial void SaveState(string path, SuperMetroidGame game, InstalledSessionContent content,
        IReadOnlyList<KeyValuePair<string, string>> identity, string reason, ref bool saved);
}
