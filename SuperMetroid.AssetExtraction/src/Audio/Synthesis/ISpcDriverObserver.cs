using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis;

/// <summary>
/// Receives the events an SPC driver emits: a starting tick, a starting phrase, and
/// published keys.
/// </summary>
internal interface ISpcDriverObserver
{
   /// <summary>A music-timer tick is starting.</summary>
   void TickStarting(SoundClockStep<SoundEffectLibrary, byte> tick);

   /// <summary>A phrase boundary was reached.</summary>
   void PhraseStarting();

   /// <summary>Keys were published with the given key-on and key-off masks.</summary>
   void KeysPublished(int keyOn, int keyOff);
}
