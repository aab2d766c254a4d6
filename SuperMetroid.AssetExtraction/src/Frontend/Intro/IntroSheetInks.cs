using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Intro;

/// <summary>
/// The ink ranges one opening scene's crossfade shade list
/// recolours.
/// </summary>
/// <remarks>
/// The background atlas carries the black's star dots from ink 20.
/// The sprite atlas carries the sheet and the eyes.
/// </remarks>
internal static partial class IntroSheetInks
{
    /// <summary>The sixteen colours one two-bank line colours.</summary>
    internal const int SetColours = 16;

    /// <summary>The colours one palette line colours.</summary>
    internal const int VariantColours = 4;

    /// <summary>The inks the black's star dots sit on.</summary>
    internal static InkRange FightLights => new InkRange(20, 32);

    /// <summary>
    /// Runs read as a first ink and a count, as the beam entry's 96-104 shows. So Run(48,
    /// SetColours) covers 48-63, one whole sixteen-colour line.
    /// </summary>
    private static readonly Dictionary<IntroCrossfadeScene, InkRange[]> BackgroundScenes = new()
    {
        [IntroCrossfadeScene.Narration] = new[]
        {
            InkRange.Run(0, 20),
            InkRange.Run(48, SetColours),
        },

        [IntroCrossfadeScene.Flashback] = new[]
        {
            InkRange.Run(20, 3),
            InkRange.Run(112, SetColours),
        },

        [IntroCrossfadeScene.Laboratory] = new[]
        {
            InkRange.Run(32, SetColours),
        },
    };

    private static readonly Dictionary<IntroCrossfadeScene, InkRange[]> SpriteScenes = new()
    {
        [IntroCrossfadeScene.Narration] = new[]
        {
            InkRange.Run(105, 6),
        },

        [IntroCrossfadeScene.Flashback] = new[]
        {
            InkRange.Run(64, 32),
            InkRange.Run(112, SetColours),
        },

        [IntroCrossfadeScene.Laboratory] = new[]
        {
            // The fullscreen beam at sheet colours 96-104.
            InkRange.Run(96, 9),
        },
    };

    private static readonly Dictionary<IntroSpriteColouring, int> Sets = new()
    {
        [IntroSpriteColouring.MotherBrain] = 7,
        [IntroSpriteColouring.CrossFadeActors] = 6,
        [IntroSpriteColouring.DiscoveryActors] = 7,
        [IntroSpriteColouring.Explosions] = 5,
    };

    /// <summary>
    /// One scene's background ink ranges, in CGRAM order.
    /// </summary>
    /// <param name="scene">The scene.</param>
    /// <returns>The ranges.</returns>
    /// <exception cref="System.ArgumentOutOfRangeException">
    /// <paramref name="scene"/> has no shade list.
    /// </exception>
    internal static IReadOnlyList<InkRange> BackgroundRuns(IntroCrossfadeScene scene)
    {
        // A scene missing from the table throws rather than yielding no inks.
        return BackgroundScenes.TryGetValue(scene, out InkRange[]? runs)
            ? runs
            : throw new ArgumentOutOfRangeException
            (
                nameof(scene),
                scene,
                "Not a crossfaded opening scene."
            );
    }

    /// <summary>One scene's sprite ink ranges.</summary>
    /// <param name="scene">The scene.</param>
    /// <returns>The ranges.</returns>
    /// <exception cref="System.ArgumentOutOfRangeException">
    /// <paramref name="scene"/> has no shade list.
    /// </exception>
    internal static IReadOnlyList<InkRange> SpriteRuns(IntroCrossfadeScene scene)
    {
        return SpriteScenes.TryGetValue(scene, out InkRange[]? runs)
            ? runs
            : throw new ArgumentOutOfRangeException
            (
                nameof(scene),
                scene,
                "Not a crossfaded opening scene."
            );
    }

    /// <summary>One scene's background inks, in CGRAM order.</summary>
    /// <param name="scene">The scene.</param>
    /// <returns>The inks.</returns>
    internal static IEnumerable<int> Background(IntroCrossfadeScene scene)
    {
        // Lazy: each enumeration flattens the runs again, so looping callers take ToArray once.
        return BackgroundRuns(scene).SelectMany(static (InkRange run) => run.Inks);
    }

    /// <summary>One scene's sprite inks, in CGRAM order.</summary>
    /// <param name="scene">The scene.</param>
    /// <returns>The inks.</returns>
    internal static IEnumerable<int> Sprite(IntroCrossfadeScene scene)
    {
        return SpriteRuns(scene).SelectMany(static (InkRange run) => run.Inks);
    }

    /// <summary>One set's CGRAM line.</summary>
    /// <param name="colouring">The convention.</param>
    /// <returns>The set.</returns>
    /// <exception cref="System.ArgumentOutOfRangeException">
    /// <paramref name="colouring"/> is not a named convention.
    /// </exception>
    internal static int SpriteSet(IntroSpriteColouring colouring)
    {
        return Sets.TryGetValue(colouring, out int set)
            ? set
            : throw new ArgumentOutOfRangeException
            (
                nameof(colouring),
                colouring,
                "Not an opening actor colouring."
            );
    }
}
