/*
 * Gives the three arm cannon cover frames their string keys, one for each opening stage, each
 * spelled the same as its enum member.
 */
namespace SuperMetroid.Core.Samus.Artwork;

[StateGraphCatalog]
internal static partial class SamusArmCannonCoverFrameKeys
{
    internal static InstalledKeys<SamusArmCannonCoverFrame> Installed { get; } = new(new Dictionary<SamusArmCannonCoverFrame, string>
    {
        [SamusArmCannonCoverFrame.SlightlyOpen] = "SlightlyOpen",
        [SamusArmCannonCoverFrame.HalfOpen]     = "HalfOpen",
        [SamusArmCannonCoverFrame.FullyOpen]    = "FullyOpen",
    });
}
