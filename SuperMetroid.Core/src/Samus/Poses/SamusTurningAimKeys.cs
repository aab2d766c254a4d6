/*
 * Declares three turning aims and registers each with its own string key through InstalledKeys.
 */
namespace SuperMetroid.Core.Samus.Poses;

using System.Collections.Generic;

public enum SamusTurningAim
{
    Up,
    Neutral,
    Down
}

internal static partial class SamusTurningAimKeys
{
    internal static InstalledKeys<SamusTurningAim> Installed { get; } =
        new InstalledKeys<SamusTurningAim>(
            new Dictionary<SamusTurningAim, string>
            {
                [SamusTurningAim.Up] = "Up",
                [SamusTurningAim.Neutral] = "Neutral",
                [SamusTurningAim.Down] = "Down"
            });
}
