using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Maridia;

[StateRecord]
internal sealed partial record MaridiaElevatubeRideStart(
    int StartingY,
    SignedEightEight StartingVelocity,
    SignedEightEight Acceleration);
