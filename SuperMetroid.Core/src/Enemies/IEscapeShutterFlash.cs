/*
 * Shows the escape shutter flash for a colour effect frame.
 */
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.Core.Enemies;

internal interface IEscapeShutterFlash
{
    void ShowEscapeShutterFlash(ColourEffectFrame frame);
}
