/*
 * Gives each ending screen its own EndingColours instance, created when the screen is constructed.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Rendering;

namespace SuperMetroid.Core.Frontend.Ending;

internal sealed partial class EndingScreen
{
    internal EndingColours Colours { get; } = new();
}
