/*
 * Shows the HUD as a display layer and gives it a record text form listing DrawsOpaque and Hud
 * after any base members.
 */
using System.Text;
using SuperMetroid.Core.Hud;

namespace SuperMetroid.Core.Rendering;

/// <summary>The HUD itself, drawn opaque when <paramref name="DrawsOpaque"/> is true.</summary>
public sealed partial record HudLayer(PicturedHud Hud, bool DrawsOpaque) : DisplayLayer
{
    public PicturedHud Hud { get; init; } = Ensure.NotNull(Hud, "Hud");

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // The base returns true only when it wrote members, so the comma separator appears only
        // after them.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }

        builder.Append("DrawsOpaque = ");
        builder.Append(DrawsOpaque.ToString());
        builder.Append(", Hud = ");
        builder.Append(this.Hud);
        // Returning true tells callers members were printed.
        return true;
    }
}
