/*
 * Maps each of the three LowHealthModeEffect values to a string key spelled like its member name
 * and wraps the map in InstalledKeys.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Audio;

[StateGraph]
static partial class LowHealthModeEffectKeys
{
    internal static InstalledKeys<LowHealthModeEffect> Installed { get; } = new(
        new Dictionary<LowHealthModeEffect, string>
    {
        [LowHealthModeEffect.Unchanged] = "Unchanged",
        [LowHealthModeEffect.Clear] = "Clear",
        [LowHealthModeEffect.Enter] = "Enter",
    }
    );
}
