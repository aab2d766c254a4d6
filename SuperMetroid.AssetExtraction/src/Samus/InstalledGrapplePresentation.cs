using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// The grapple's two ROM-owned presentations: <see cref="ChargeFlarePlacements"/> places
/// the shared flare head, and <see cref="InstalledGrappleSwingFrames"/> is the swing-arm
/// tile frames Samus cycles while the beam is out.
/// </summary>
public sealed partial record InstalledGrapplePresentation(
    ChargeFlarePlacements FlarePlacement,
    InstalledGrappleSwingFrames SwingFrames);
