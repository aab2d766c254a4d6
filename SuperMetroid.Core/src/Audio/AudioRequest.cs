/*
 * Models audio commands as a closed set of records. Each subtype's React passes itself and a
 * caller-supplied context to the one matching method on AudioRequestReactions, so callers handle
 * requests by supplying reactions instead of switching on types. ForSound and ForTrack turn an
 * optional sound or track into a request, and a missing value becomes a clear or stop request.
 */
namespace SuperMetroid.Core.Audio;

internal abstract partial record AudioRequest
{
    /// <summary>
    /// Private so only the records nested here can derive, which keeps the set of request kinds
    /// fixed for AudioRequestReactions.
    /// </summary>
    private AudioRequest()
    {
    }

    internal abstract void React<TContext>(
        AudioRequestReactions<TContext> reactions,
        TContext context);

    internal static AudioRequest ForSound(
        SoundEffectLibrary library,
        SoundEffectId? sound)
    {
        // A null sound still yields a request: one that clears the sound request for the given
        // library.
        if (sound is not SoundEffectId soundEffectId)
        {
            return new ClearSoundRequest(library);
        }

        // A sound from another library is rejected, so a RequestSound built here always matches
        // the library the caller named.
        if (soundEffectId.Library != library)
        {
            throw new ArgumentException($"{soundEffectId} does not belong to {library}.", nameof(sound));
        }

        return new RequestSound(soundEffectId);
    }

    internal static AudioRequest ForTrack(MusicTrack? track)
    {
        if (track is not MusicTrack requestedTrack)
        {
            // A null track maps to stopping the music.
            return new StopMusic();
        }

        return new PlayMusicTrack(requestedTrack);
    }

    internal sealed partial record PlayMusicTrack(MusicTrack Track) : AudioRequest
    {
        internal override void React<TContext>(
            AudioRequestReactions<TContext> reactions,
            TContext context)
        {
            // Each override passes itself typed as its own record, so the reaction reads the
            // payload without casting.
            Ensure.NotNull(reactions).PlayMusicTrack(this, context);
        }
    }

    internal sealed partial record StopMusic : AudioRequest
    {
        internal override void React<TContext>(
            AudioRequestReactions<TContext> reactions,
            TContext context)
        {
            Ensure.NotNull(reactions).StopMusic(this, context);
        }
    }

    internal sealed partial record ChangeMusicDataSet(MusicDataSet DataSet) : AudioRequest
    {
        internal override void React<TContext>(
            AudioRequestReactions<TContext> reactions,
            TContext context)
        {
            Ensure.NotNull(reactions).ChangeMusicDataSet(this, context);
        }
    }

    internal sealed partial record InstallSharedSounds : AudioRequest
    {
        internal override void React<TContext>(
            AudioRequestReactions<TContext> reactions,
            TContext context)
        {
            Ensure.NotNull(reactions).InstallSharedSounds(this, context);
        }
    }

    internal sealed partial record RequestSound(SoundEffectId Sound) : AudioRequest
    {
        internal override void React<TContext>(
            AudioRequestReactions<TContext> reactions,
            TContext context)
        {
            Ensure.NotNull(reactions).RequestSound(this, context);
        }
    }

    internal sealed partial record ClearSoundRequest(SoundEffectLibrary Library) : AudioRequest
    {
        internal override void React<TContext>(
            AudioRequestReactions<TContext> reactions,
            TContext context)
        {
            Ensure.NotNull(reactions).ClearSoundRequest(this, context);
        }
    }
}
