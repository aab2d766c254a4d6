using SuperMetroid.Core;
namespace SuperMetroid.Core.Bosses.Kraid;
/// <summary>
/// Constants of Kraid's lint: the initial spawn delay of each of the three bands (top,
/// middle, bottom).
/// </summary>
internal static partial class KraidLints
{
    internal static int InitialDelay(KraidLintPart part) =>
        KraidLintInitializationDefinitions.InitialDelays[part];
}
internal static partial class KraidLintInitializationDefinitions
{
    /// <summary>
    /// The bottom band has the shortest delay (64) and starts first, then the middle (160), then
    /// the top (288).
    /// </summary>
    internal static readonly IdentityTable<KraidLintPart, int> InitialDelays =
        new(new Dictionary<KraidLintPart, int>
        {
            [KraidLintPart.Top] = 288,
            [KraidLintPart.Middle] = 160,
            [KraidLintPart.Bottom] = 64,
        });
}
