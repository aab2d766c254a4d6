using SuperMetroid.AssetExtraction.Assets;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus.Colours;
using System.IO;

namespace SuperMetroid.AssetExtraction.Samus.Artwork;

/// <summary>Three installed suit rows of sixteen RGB5 colors.</summary>
public sealed partial class InstalledSamusSuitColors : IStateGraphNode
{
    private readonly RgbColor[] power;
    private readonly RgbColor[] varia;
    private readonly RgbColor[] gravity;

    internal InstalledSamusSuitColors(RgbColor[] power, RgbColor[] varia, RgbColor[] gravity)
    {
        // The names given here appear only in the error message.
        this.power = Complete(power, "Power");
        this.varia = Complete(varia, "Varia");
        this.gravity = Complete(gravity, "Gravity");
    }

    public RgbColor Resolve(SamusSuit suit, int colorIndex)
    {
        // Any other value, including an undefined enum cast, throws.
        var colours = suit switch { SamusSuit.Power => power, SamusSuit.Varia => varia, SamusSuit.Gravity => gravity, _ => throw new System.ArgumentOutOfRangeException(nameof(suit)) };
        // The unsigned cast rejects negative indexes in one comparison.
        if ((uint)colorIndex >= colours.Length) throw new System.ArgumentOutOfRangeException(nameof(colorIndex));
        return colours[colorIndex];
    }

    private static RgbColor[] Complete(RgbColor[] colours, string name)
    {
        // Each suit needs exactly sixteen colours. The copy keeps the caller's later writes out.
        if (colours.Length != 16)
            throw new InvalidDataException($"Samus {name} suit requires 16 colors.");
        return (RgbColor[])colours.Clone();
    }
}
