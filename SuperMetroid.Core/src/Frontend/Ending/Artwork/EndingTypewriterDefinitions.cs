/*
 * Typewriter timing constants for the ending, in vblanks: an initial delay of 64, a per-character
 * delay of 4 and a percentage hold of 128.
 */
namespace SuperMetroid.Core.Frontend.Ending.Artwork;
/// <summary>Timings, in vblanks.</summary>
public static partial class EndingTypewriterDefinitions
{
public const int InitialDelayFrames = 64;
public const int CharacterDelayFrames = 4;
public const int PercentageHoldFrames = 128;
internal static void __StateRegister(IStateGraphRegistry __registry)
{
if (!__registry.Begin(typeof(EndingTypewriterDefinitions)))
return;
__registry.Name(typeof(EndingTypewriterDefinitions), new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingTypewriterDefinitions"));
}
}
