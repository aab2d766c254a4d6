/*
 * The private constructor means only the nested cases can derive from this record, and React sends
 * each case to its handler.
 */
namespace SuperMetroid.Core.Audio;

public abstract partial record GameplayMusicRequest
{
    private GameplayMusicRequest()
    {
    }

    internal abstract void React<TContext>(
        GameplayMusicRequestReactions<TContext> reactions,
        TContext context);
}
