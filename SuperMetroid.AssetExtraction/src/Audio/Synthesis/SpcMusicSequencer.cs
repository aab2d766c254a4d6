// Stand-in: the sound driver's music sequencer. It keeps the driver's music port and the fields the
// uploads set, and plays every track as an empty one: a track written to the port is reported
// playing for one tick and then ends, so the track analysis finishes with a clip of silence. No
// phrase, note or effect of the uploaded music is interpreted. The README names it under "Stand-ins".
namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

internal sealed partial class SpcMusicSequencer
{
    /// <summary>The track the driver reports playing to the CPU; zero when no music plays.</summary>
    internal byte musicPortToSnes;

    /// <summary>The last command the CPU wrote to the music port.</summary>
    internal byte musicInputLatch;

    /// <summary>The top-level pointer of the track playing (entry 0 of the track table after an upload).</summary>
    internal int musicTopLevelPointer;

    internal int counter;

    /// <summary>The driver's tempo.</summary>
    internal int tempo;

    internal ISpcDriverObserver? observer;

    private bool started;

    internal void WritePort(byte command) => musicInputLatch = command;

    /// <summary>One driver tick: takes up a written track, or ends the one taken up on the tick before.</summary>
    internal void Tick()
    {
        if (musicInputLatch != MusicPortCommands.Encode(MusicPortCommand.None))
        {
            musicPortToSnes = musicInputLatch;
            musicInputLatch = MusicPortCommands.Encode(MusicPortCommand.None);
            started = musicPortToSnes != 0;
            if (started)
                observer?.PhraseStarting();
            return;
        }
        if (started)
        {
            started = false;
            musicPortToSnes = 0;
        }
    }

    internal void WriteState(List<byte> state)
    {
        state.Add(musicPortToSnes);
        state.Add(musicInputLatch);
        state.Add((byte)musicTopLevelPointer);
        state.Add((byte)(musicTopLevelPointer >> 8));
        state.Add((byte)counter);
        state.Add((byte)tempo);
    }
}
