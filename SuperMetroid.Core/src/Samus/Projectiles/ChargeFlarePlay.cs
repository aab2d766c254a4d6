/*
 * Plays one looping charge-flare animation and turns its current picture plus a facing into a
 * projectile sprite id. The constructor starts the player on the loop's animation, passing 1, the
 * same value Clear uses. Start, Clear and RestartAtLoop put the player back at different places,
 * and PlayForward advances it one step. The two count methods hand over to HyperBeamFlareCount:
 * one builds a fresh count from the segments, the other takes over this flare's live player.
 */
using System;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.Core.Samus.Projectiles;

[StateGraph]
internal sealed partial class ChargeFlarePlay<TSegment, TPicture> : IChargeFlarePlay, IStateGraphNode 
    where TSegment : struct
    where TPicture : struct
{
    /// <summary>
    /// Kept only so CountBackwardFromLast can build a new count from the same segment table.
    /// </summary>
    private readonly AnimationSegments<TSegment, TPicture, NoAnimationCue> segments;
    private readonly Func<HorizontalDirection, TPicture, ProjectileSpriteId> composition;

    internal ChargeFlarePlay(
        AnimationSegments<TSegment, TPicture, NoAnimationCue> segments,
        LoopingAnimation<TSegment> looping, 
        Func<HorizontalDirection, TPicture, ProjectileSpriteId> composition)
    {
        this.segments = segments;
        Looping = looping;
        this.composition = composition;
        // Player must be built after Looping is assigned, because it reads Looping.Animation.
        Player = ShowingAnimationPlayer<TSegment, TPicture, NoAnimationCue>.StartShowing(segments, Looping.Animation, 1);
    }
    
    private LoopingAnimation<TSegment> Looping { get; }
    
    private ShowingAnimationPlayer<TSegment, TPicture, NoAnimationCue> Player { get; }
    
    internal TPicture Picture => Player.Showing;
    
    public ProjectileSpriteId Composition(HorizontalDirection facing) => composition(facing, Picture);
    
    public void Start() => Player.Show(Looping.Animation);
    
    /// <summary>
    /// Resumes just before the loop's cycle phase instead of at the animation's first frame.
    /// </summary>
    internal void RestartAtLoop() => Player.ShowFrom(Looping.Animation, AnimationPlace.Before(Looping.CyclePhase));
    
    public void PlayForward() => Player.Step();
    
    public void Clear() => Player.Show(Looping.Animation, 1);
    
    public IHyperBeamFlareCount CountBackwardFromLast() => 
        HyperBeamFlareCount<TSegment, TPicture>.FromLast(segments, Looping.Animation, composition);
    
    /// <summary>
    /// Passes this flare's own Player rather than the segments, so the count starts from the frame
    /// now showing.
    /// </summary>
    public IHyperBeamFlareCount CountBackwardFromHere() => 
        HyperBeamFlareCount<TSegment, TPicture>.TakingOver(Player, composition);
}
