/*
 * Tracks two pieces of per-frame feedback on Samus's state. The first is a low-health flag that
 * queues the warning beep when health drops below 31 and a stop request when it rises back. The
 * second is a Metroid-attachment flash that alternates between the Speed Booster full-body shade
 * and the normal suit shade. The health state touches audio only when the flag changes, so it can
 * be called every frame. The flash reads and writes `samus.MetroidAttachmentShade`, so each call
 * paints one shade and stores the other as next.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus.Colours;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// Tracks whether Samus is below the health cutoff that normally enables the low-health warning.
/// </summary>
public sealed partial class SamusHealthWarningState : IStateGraphNode
{
    private static readonly SoundRequestPriority WarningSoundPriority = SoundRequestPriority.Normal;
    private static readonly SoundEffectId Start = RoomSound.LowHealthBeep;
    private static readonly SoundEffectId Stop = RoomSoundStop.Any;

    internal bool IsActive { get; set; }

    internal void Update(int health, GameplaySoundRequests audio)
    {
        Ensure.NotNull(audio, "audio");
        // The cutoff is strict: health 30 is active, but 31 is not.
        var active = health < 31;

        // If the flag is unchanged, no sound is requested, so staying on one side of the cutoff
        // queues nothing.
        if (active == IsActive)
        {
            return;
        }

        if (!active)
        {
            IsActive = false;
        }

        // Exactly one request is queued per transition: `Start` on entering low health and `Stop`
        // on leaving it. The flag is cleared before this request and set after it.
        audio.QueueSound(active ? Start : Stop, WarningSoundPriority);

        if (active)
        {
            IsActive = true;
        }
    }
}

/// <summary>
/// Alternates between the Speed Booster full-body flash and the normal suit shade while the
/// Metroid attachment is triggered on Samus.
/// </summary>
public static partial class SamusMetroidAttachmentFlash
{
    /// <summary>
    /// Built on first access through `Alternations` and reused after that.
    /// </summary>
    private static IdentityTable<SamusMetroidAttachmentShade, Func<SamusColours, SamusState, bool>>? alternations;

    private static IdentityTable<SamusMetroidAttachmentShade, Func<SamusColours, SamusState, bool>> Alternations
    {
        get
        {
            // `Inactive` paints nothing and returns false. The other two entries each paint a
            // shade and store the opposite entry, so calls go SpeedBoostNext → NormalSuitNext →
            // SpeedBoostNext.
            return alternations ??= new IdentityTable<SamusMetroidAttachmentShade, Func<SamusColours, SamusState, bool>>(
                new Dictionary<SamusMetroidAttachmentShade, Func<SamusColours, SamusState, bool>>
                {
                    [SamusMetroidAttachmentShade.Inactive] = static (colours, samus) => false,
                    [SamusMetroidAttachmentShade.SpeedBoostNext] = static (colours, samus) =>
                    {
                        var wornSuit = SamusSuits.ShownSuit(samus.EquippedItems);
                        colours.ShowSuit(SamusShades.FullBodyCycle(SamusFullBodyCycleShades.SpeedBoostShade(wornSuit)));
                        samus.MetroidAttachmentShade = SamusMetroidAttachmentShade.NormalSuitNext;
                        return true;
                    },
                    [SamusMetroidAttachmentShade.NormalSuitNext] = static (colours, samus) =>
                    {
                        SamusSuitShade.Show(colours, samus.EquippedItems);
                        samus.MetroidAttachmentShade = SamusMetroidAttachmentShade.SpeedBoostNext;
                        return true;
                    },
                });
        }
    }

    public static bool Update(SamusColours colours, SamusState samus)
    {
        Ensure.NotNull(colours, "colours");
        Ensure.NotNull(samus, "samus");
        // Returns true when a shade was painted this call.
        return Alternations[samus.MetroidAttachmentShade](colours, samus);
    }
}
