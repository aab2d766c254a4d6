namespace SuperMetroid.Core.Progression;

/// <summary>Samus's mode of using her energy tanks in reserve.</summary>
public enum ReserveTankMode
{
    /// <summary>
    /// The zero value, so a default ReserveTankMode is None.
    /// </summary>
    None = 0,

    /// <summary>Refills automatically.</summary>
    Auto = 1,

    /// <summary>Used only on demand.</summary>
    Manual = 2,
}

/// <summary>The names the reserve tank modes are kept under.</summary>
internal static partial class ReserveTankModeKeys
{
    /// <summary>
    /// Each name matches its member's name.
    /// </summary>
    internal static InstalledKeys<ReserveTankMode> Installed { get; } = new(new Dictionary<ReserveTankMode, string>
    {
        [ReserveTankMode.None] = "None",
        [ReserveTankMode.Auto] = "Auto",
        [ReserveTankMode.Manual] = "Manual",
    });
}
