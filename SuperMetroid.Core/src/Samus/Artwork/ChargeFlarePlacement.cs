using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Artwork;

/// <summary>Lookup key for an authored charge-flare offset: whether Samus is running and the
/// aim the flare is placed for.</summary>
internal readonly partial record struct ChargeFlarePlacement(bool Running, SamusFlareAim Aim);
