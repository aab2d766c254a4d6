/*
 * Wraps one ScreenGradient, which must not be null, as a display layer.
 */
namespace SuperMetroid.Core.Rendering
{
  public sealed partial record ScreenGradientLayer : DisplayLayer, IStateGraphNode
  {
    private readonly ScreenGradient _gradient;

    public ScreenGradient Gradient => _gradient;

    public ScreenGradientLayer(ScreenGradient gradient)
    {
      Ensure.NotNull(gradient, nameof(gradient));
      _gradient = gradient;
    }
  }
}
