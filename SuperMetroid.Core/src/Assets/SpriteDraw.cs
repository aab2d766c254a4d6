using System.Text.Json;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Assets;

/// <summary>
///   One sprite's whole part in a composed picture — where it is drawn
///   from and where it lands, not yet shaded.
/// </summary>
[StateGraph]
public abstract partial record SpriteDraw
{
  /// <summary>
  /// Private protected lets only types in this assembly derive. Each must also implement the
  /// internal Published, so every sprite draw can be turned into an ImageSpriteDraw under Samus's
  /// shading.
  /// </summary>
  private protected SpriteDraw (
    SpriteSource source,
    Offset16<ScreenPixels> origin
  )
  {
    this.Source = source;
    this.Origin = origin;
  }

  /// <summary>Where this sprite is drawn from.</summary>
  public SpriteSource Source { get; }

  /// <summary>
  ///   Where this sprite's own picture lands relative to the composed
  ///   picture's own origin.
  /// </summary>
  public Offset16<ScreenPixels> Origin { get; }

  /// <summary>
  ///   Builds this sprite's own image with <paramref name="samusShading"/>.
  /// </summary>
  /// <param name="samusShading">How Samus's own colours are read.</param>
  /// <returns>The sprite as an image.</returns>
  internal abstract ImageSpriteDraw Published (PictureShading samusShading);
}
