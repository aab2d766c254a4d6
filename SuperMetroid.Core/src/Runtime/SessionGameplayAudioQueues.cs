using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Gameplay;

namespace SuperMetroid.Core.Runtime;

/// <summary>
/// Session gameplay music sink that suppresses song scheduling during attract demo replay.
/// </summary>
/// <remarks>
/// SFX still flow through <see cref="QueueSound"/> so event feedback remains audible in a demo.
/// Song requests (area entry, boss roster, area clear) and the permanent-item fanfare drop.
/// </remarks>
internal sealed partial class SessionGameplayAudioQueues : IGameplaySoundQueue, IGameplayMusicQueue
{
    internal readonly AudioQueues queues;

    private readonly IAttractDemoState demo;

    public SessionGameplayAudioQueues(AudioQueues queues, IAttractDemoState demo)
    {
        this.queues = Ensure.NotNull(queues);
        this.demo = Ensure.NotNull(demo);
    }

    public SoundQueueAdmission QueueSound(SoundRequest request) => queues.QueueSound(request);

    public void QueueMusic(GameplayMusicRequest request)
    {
        // A null request throws even during a demo, because this check runs first.
        Ensure.NotNull(request);

        // The demo check comes before React, so during attract replay both scheduled songs and the
        // permanent-item fanfare are dropped, while sounds through QueueSound stay ungated.
        if (demo.IsAttractDemo)
        {
            return;
        }

        // The reactions are static lambdas, so this instance is passed in as their owner.
        request.React(QueueMusicReactions, this);
    }

    /// <summary>Reaction matrix for the closed <see cref="GameplayMusicRequest"/> roster.</summary>
    private static GameplayMusicRequestReactions<SessionGameplayAudioQueues> QueueMusicReactions { get; } = new(
        static (scheduled, owner) => owner.queues.ScheduleMusic(scheduled.Request.Request, scheduled.Request.Delay),
        static (_, owner) => owner.queues.QueuePermanentItemFanfare());
}
