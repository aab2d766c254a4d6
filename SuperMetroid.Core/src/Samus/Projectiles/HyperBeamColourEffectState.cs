using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus.Colours;

namespace SuperMetroid.Core.Samus.Projectiles;

/// <summary>
/// Advances the hyper beam colour cycle and lays each new frame over the beam colours.
/// </summary>
[StateGraph]
public sealed partial class HyperBeamColourEffectState
{
    internal AnimationPlayer<SamusGlowSegment, PictureShade, NoAnimationCue> Cycle { get; } = 
        SamusGlowPlay.Starting(SamusGlowSegment.Of(SamusGlow.HyperBeamCycle));
    
    public void Step(SamusColours colours)
    {
        // Checked before stepping, so a null argument never advances the cycle.
        Ensure.NotNull(colours, nameof(colours));
        
        // Colours change only when the step reaches a new frame; other steps leave them untouched.
        if (Cycle.StepToNewFrame() is { } sprite) 
            colours.LayOverBeams(sprite);
    }
}
