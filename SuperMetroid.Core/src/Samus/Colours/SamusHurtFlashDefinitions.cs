/*
 * Hurt-flash update counts: impact sound, last coloured update, sound recovery, and end.
 */
namespace SuperMetroid.Core.Samus.Colours;

public static partial class SamusHurtFlashDefinitions
{
    public const int ImpactSoundUpdate = 2;
    public const int ColouredUpdates = 6;
    public const int SoundRecoveryCount = 40;
    public const int EndingUpdate = 60;
}
