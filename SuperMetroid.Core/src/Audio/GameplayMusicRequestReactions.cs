/*
 * Holds callbacks for scheduled and permanent-item-fanfare music requests, each given a caller's
 * context.
 */
namespace SuperMetroid.Core.Audio;

public sealed record GameplayMusicRequestReactions<TContext>(
    Action<GameplayMusicRequest.Scheduled, TContext> Scheduled,
    Action<GameplayMusicRequest.PermanentItemFanfare, TContext> PermanentItemFanfare);
