/*
 * Gives each of the four eye frames a fixed string spelling wrapped in InstalledKeys, and
 * describes that table to the state-graph registry in the same way the other intro tables do.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Frontend.Intro;

/// <summary>Stable spellings of every eye frame the content installs.</summary>
internal static partial class IntroEyeFrameKeys
{
    /// <summary>
    /// The spellings are literals rather than enum ToString results, so renaming an enum member
    /// leaves its installed key unchanged until the string here is edited too.
    /// </summary>
    internal static InstalledKeys<IntroEyeFrame> Installed { get; } = new(
        new Dictionary<IntroEyeFrame, string>
        {
            [IntroEyeFrame.Open] = "Open",
            [IntroEyeFrame.HalfOpen] = "HalfOpen",
            [IntroEyeFrame.Closed] = "Closed",
            [IntroEyeFrame.Deadpan] = "Deadpan",
        });

    /// <summary>
    /// Marks the type during static initialization, after Installed has been built above it.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(IntroEyeFrameKeys));

    /// <summary>
    /// Returns early when Begin reports the type already begun, so repeated calls add nothing more.
    /// The catalog entry reads Installed through a lambda.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(IntroEyeFrameKeys))) return;
        __registry.Name(typeof(IntroEyeFrameKeys), new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroEyeFrameKeys", []));
        __registry.Enum<IntroEyeFrame>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroEyeFrame", []), false);
        InstalledKeys<IntroEyeFrame>.__StateRegister(__registry);
        __registry.Enum<IntroEyeFrame>(new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroEyeFrame", []), false);
        InstalledKeys<IntroEyeFrame>.__StateRegister(__registry);
        __registry.Catalog(
            typeof(IntroEyeFrameKeys),
            new StateGraphName("SuperMetroid.Core.Frontend.Intro.IntroEyeFrameKeys", []),
            [
                new StateGraphCatalogMember("Installed", () => Installed),
            ]);
    }
}
