
namespace SuperMetroid.Core.Assets;

/// <summary>
///   A colour as it is shown on screen under a blend: one given outright
///   (<see cref="Plain"/>), one read from a picture through its shading
///   (<see cref="OfPicture"/>), or one faded to a level
///   (<see cref="Faded"/>).
/// </summary>
[StateGraph]
public abstract partial record ShownColour
{
  /// <summary>
  /// Private so that only records nested inside ShownColour can derive from it. The three kinds
  /// treat the blend differently: Plain never reads it, so a null blend still yields its colour;
  /// Faded throws on a null blend; OfPicture passes the blend on to the picture's shading without
  /// checking it.
  /// </summary>
  private ShownColour ()
  {
  }

  /// <summary>Wraps <paramref name="colour"/> as a <see cref="Plain"/>
  /// colour.</summary>
  /// <param name="colour">The colour to show unchanged.</param>
  public static implicit operator ShownColour (RgbColor colour) =>
    FromRgbColor (colour);

  /// <summary>Wraps <paramref name="colour"/> as a <see cref="Plain"/>
  /// colour.</summary>
  /// <param name="colour">The colour to show unchanged.</param>
  public static ShownColour FromRgbColor (RgbColor colour) =>
    new Plain (colour);

  /// <summary>The colour shown under <paramref name="blend"/>.</summary>
  /// <param name="blend">The blend to read through.</param>
  public abstract RgbColor ShownWith (IColourBlend blend);

  /// <summary>A colour shown the same under every blend.</summary>
  /// <param name="Colour">The colour shown.</param>
  [StateGraph]
  public sealed partial record Plain (RgbColor Colour) : ShownColour
  {
    /// <inheritdoc/>
    public override RgbColor ShownWith (IColourBlend blend) => this.Colour;
  }

  /// <summary>A colour read from a picture at a key, through the
  /// picture's shading.</summary>
  /// <param name="Picture">The picture the colour is read from.</param>
  /// <param name="Key">Which of the picture's colours is meant.</param>
  /// <param name="Shading">How the picture's colours are blended.</param>
  [StateGraph]
  public sealed partial record OfPicture (
    SpriteImage Picture,
    ColourKey Key,
    PictureShading Shading
  ) : ShownColour
  {
    /// <inheritdoc/>
    public override RgbColor ShownWith (IColourBlend blend) =>
      this.Shading.Shown (this.Picture, this.Key, blend);
  }

  /// <summary>A colour faded to a level by the blend it is read
  /// through.</summary>
  /// <param name="Colour">The colour before fading.</param>
  /// <param name="Level">The level it is faded to.</param>
  [StateGraph]
  public sealed partial record Faded (
    RgbColor Colour,
    FadeLevel Level
  ) : ShownColour
  {
    /// <inheritdoc/>
    /// <exception cref="ArgumentNullException"><paramref name="blend"/> is
    /// null.</exception>
    public override RgbColor ShownWith (IColourBlend blend) =>
      Ensure.NotNull (blend).AtLevel (this.Colour, this.Level);
  }
}
