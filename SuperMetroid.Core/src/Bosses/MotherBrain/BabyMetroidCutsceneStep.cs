using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// One update of the baby Metroid cutscene, as BabyMetroidCutsceneState.Step runs it: from Samus,
/// Mother Brain's head, the camera, the frame counter and a random number to what the step changed.
/// </summary>
internal delegate BabyMetroidCutsceneStepResult BabyMetroidCutsceneStep(
    SamusState samus,
    Position16<RoomPixels> motherBrainHead,
    Position16<RoomPixels> camera,
    int frameCounter,
    int random);
