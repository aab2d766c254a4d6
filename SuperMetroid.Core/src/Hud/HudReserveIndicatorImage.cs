/*
 * Names the sprite-sheet frame for a reserve indicator state by looking up its installed key. It
 * also overrides the record's text form to show the type name followed by its members in braces.
 */
using System.Text;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Hud;

/// <summary>
/// Describes the reserve indicator image.
/// </summary>
/// <param name="Indicator">The state of the reserve indicator.</param>
[global::SuperMetroid.Core.StateGraph]
public sealed partial record HudReserveIndicatorImage(HudReserveIndicator Indicator) : HudImage
{
    /// <inheritdoc/>
    public override string FrameName => $"Hud.Auto.{HudReserveIndicatorKeys.Installed.Of(Indicator)}";

    /// <inheritdoc/>
    public override string ToString()
    {
        StringBuilder builder = new(nameof(HudReserveIndicatorImage));

        builder.Append(" { ");
        // The override below always returns true, so a space always precedes the brace, giving
        // e.g. "HudReserveIndicatorImage { Indicator = Filled }".
        if (PrintMembers(builder))
            builder.Append(' ');

        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc/>
    protected override bool PrintMembers(StringBuilder builder)
    {
        // A comma separates inherited members from Indicator only when the base record printed
        // any.
        if (base.PrintMembers(builder))
            builder.Append(", ");

        builder.Append("Indicator = ");
        builder.Append(Indicator.ToString());

        return true;
    }
}
