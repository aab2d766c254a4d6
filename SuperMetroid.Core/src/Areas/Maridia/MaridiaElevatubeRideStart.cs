using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Areas.Maridia;

[StateGraph]
internal sealed partial record MaridiaElevatubeRideStart(
    int StartingY,
    SignedEightEight StartingVelocity,
    SignedEightEight Acceleration);
