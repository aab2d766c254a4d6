/*
 * A music request case that carries a DelayedMusicRequest and sends itself to the Scheduled
 * handler of a reactions object.
 */
namespace SuperMetroid.Core.Audio;

public abstract partial record GameplayMusicRequest
{
    public sealed partial record Scheduled(DelayedMusicRequest Request) : GameplayMusicRequest
    {
        internal override void React<TContext>(
            GameplayMusicRequestReactions<TContext> reactions,
            TContext context)
        {
            Ensure.NotNull(reactions).Scheduled(this, context);
        }
    }
}
