/*
 * Holds fixed sets of charge flare parts, each listing its parts in drawing order. The constructor
 * is private, so only these static instances exist.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

public sealed partial class ChargeFlareComponents
{
    public static ChargeFlareComponents None { get; } = new([]);
    public static ChargeFlareComponents MainFlareOnly { get; } = new([ChargeFlareComponent.MainFlare]);
    public static ChargeFlareComponents FlareAndSparks { get; } =
        new([ChargeFlareComponent.MainFlare, ChargeFlareComponent.SlowSparks, ChargeFlareComponent.FastSparks]);
    /// <summary>
    /// Uses the same three parts as FlareAndSparks in reverse, so MainFlare is listed last.
    /// </summary>
    public static ChargeFlareComponents HyperBeamFlare { get; } =
        new([ChargeFlareComponent.FastSparks, ChargeFlareComponent.SlowSparks, ChargeFlareComponent.MainFlare]);

    private ChargeFlareComponents(params ChargeFlareComponent[] drawOrder)
    {
        // The array is wrapped read-only so callers cannot reorder the shared instances. None
        // yields an empty list, which makes ShowsAny false.
        DrawOrder = Array.AsReadOnly(drawOrder);
    }

    public IReadOnlyList<ChargeFlareComponent> DrawOrder { get; }
    public bool ShowsAny => DrawOrder.Count != 0;
}
