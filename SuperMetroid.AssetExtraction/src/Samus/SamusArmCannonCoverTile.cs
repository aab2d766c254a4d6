using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Artwork;

namespace SuperMetroid.AssetExtraction.Samus;

internal readonly partial record struct SamusArmCannonCoverTile(
    SamusArmCannonCoverOrientation Orientation,
    SamusArmCannonCoverFrame Frame);
