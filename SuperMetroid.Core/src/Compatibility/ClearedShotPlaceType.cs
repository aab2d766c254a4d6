namespace SuperMetroid.Core.Compatibility;

/// <summary>The place a cleared shot's impact belongs to. A shot leaves its upgrades behind: a lethal artwork FX bursts with an uncharged Power Beam, and its frost forms with the frost type.</summary>
public static partial class ClearedShotPlaceType
{
	/// <summary>
	/// When holder is null, typeOf is never called and may itself be null; otherwise a null typeOf
	/// throws.
	/// </summary>
	public static TType Striking<TShot, TType>(TShot holder, Func<TShot, TType> typeOf, TType unchargedPowerBeam) where TShot : class => holder is null ? unchargedPowerBeam : Ensure.NotNull(typeOf, nameof(typeOf))(holder);
}
