/*
 * Holds fixed values for the options screen: the black-hold length, the controller-page scroll
 * bound and step, and the priority of menu sounds.
 */
using SuperMetroid.Core.Compatibility;
using System.Collections.Immutable;

namespace SuperMetroid.Core.Frontend.Options;

public static partial class GameOptionsDefinitions
{
    public const int BlackHoldUpdates = 2;
    public const int ControllerScrollLimit = 32;
    public const int ControllerScrollPixelsPerFrame = 2;
    public static readonly SoundRequestPriority MenuSoundPriority = SoundRequestPriority.Normal;
}
