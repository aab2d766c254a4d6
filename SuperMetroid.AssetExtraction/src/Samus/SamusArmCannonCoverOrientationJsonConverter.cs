/*
 * JSON converter for cover orientations that hands the fixed orientation-to-key table to its
 * generic base.
 */
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus;

internal sealed partial class SamusArmCannonCoverOrientationJsonConverter
    : InstalledKeyJsonConverter<SamusArmCannonCoverOrientation> 
{
    public SamusArmCannonCoverOrientationJsonConverter()
        : base(SamusArmCannonCoverOrientationKeys.Installed) { }
}
