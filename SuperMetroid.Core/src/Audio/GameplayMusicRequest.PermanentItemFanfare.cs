/*
 * A music request case with no data that sends itself to the matching handler on a reactions
 * object.
 */
namespace SuperMetroid.Core.Audio;

public abstract partial record GameplayMusicRequest
{
    public sealed partial record PermanentItemFanfare : GameplayMusicRequest
    {
        internal override void React<TContext>(
            GameplayMusicRequestReactions<TContext> reactions,
            TContext context)
        {
            // Passes this instance so the handler receives the concrete case.
            Ensure.NotNull(reactions).PermanentItemFanfare(this, context);
        }
    }
}
