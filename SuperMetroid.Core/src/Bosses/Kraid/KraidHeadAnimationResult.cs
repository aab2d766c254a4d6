namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>What one step of Kraid's head animation did: showed a pose, or ended the animation.</summary>
internal enum KraidHeadAnimationResult
{
    PoseShown,
    AnimationEnded,
}
