/*
 * Gives the installation key strings for ending pictures, as fixed constants or as names built
 * from a prefix plus a part. Explosion pictures and glyphs take their parts from the installed-key
 * tables, credits lines take a role string, and percent digits take an integer.
 */
namespace SuperMetroid.Core.Frontend.Ending.Artwork;

/// <summary>
/// The installation key of every ending picture, and of the text glyphs,
/// credit lines and percentage digits.
/// </summary>
public static partial class EndingPictureNames
{
    // picture keys

    public const string WaitingBackdrop = "WaitingBackdrop";
    public const string Logo = "Logo";
    public const string WavySamus = "WavySamus";
    public const string ResultPanel = "ResultPanel";
    public const string CopyrightPanel = "CopyrightPanel";
    public const string JapaneseSubtitle = "JapaneseSubtitle";
    public const string PercentSign = "PercentSign";

    /// <summary>
    /// Appends the installed key with no separator, for example "ExplosionPicture" + "Eclipse".
    /// </summary>
    public static string ExplosionPicture(EndingExplosionPicture picture) =>
        "ExplosionPicture" + EndingExplosionPictureKeys.Installed.Of(picture);

    /// <summary>
    /// Only this builder puts a dot after its prefix; for example, role "Music" gives
    /// "CreditsLine.Music".
    /// </summary>
    public static string CreditsLine(string role) => "CreditsLine." + role;

    /// <summary>
    /// The style's installed key comes first, so glyphs of different styles never share a name.
    /// </summary>
    public static string Glyph(EndingTextStyle style, char character) =>
        EndingTextStyleKeys.Installed.Of(style) + "Glyph" + character;

    /// <summary>
    /// The invariant culture keeps the digits culture-independent, so 7 gives "PercentDigit7". The
    /// value is not range-checked.
    /// </summary>
    public static string PercentDigit(int digit) =>
        "PercentDigit" + digit.ToString(System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>
    /// Registers only the class name, since the class holds no state to catalogue.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingPictureNames)))
        {
            return;
        }
        __registry.Name(typeof(global::SuperMetroid.Core.Frontend.Ending.Artwork.EndingPictureNames), new StateGraphName("SuperMetroid.Core.Frontend.Ending.Artwork.EndingPictureNames"));
    }
}
