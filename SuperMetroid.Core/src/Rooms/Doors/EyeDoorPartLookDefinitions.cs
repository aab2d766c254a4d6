
/*
 * Maps each eye door body part and pose to the look used to draw it, with entries for the Middle
 * and Bottom parts in their Resting, Swelling and Swollen poses.
 */
namespace SuperMetroid.Core.Rooms.Doors;

internal static partial class EyeDoorPartLookDefinitions
{
    /// <summary>
    /// Lookup goes by part first, then pose, so Looks[Bottom][Swollen] gives BottomSwollen; a part
    /// or pose missing from either level throws KeyNotFoundException through the indexer.
    /// </summary>
    internal static IReadOnlyDictionary<EyeDoorBodyPart, IReadOnlyDictionary<EyeDoorPartPose, EyeDoorLook>> Looks { get; }
        = new Dictionary<EyeDoorBodyPart, IReadOnlyDictionary<EyeDoorPartPose, EyeDoorLook>>
        {
            [EyeDoorBodyPart.Middle] = new Dictionary<EyeDoorPartPose, EyeDoorLook>
            {
                [EyeDoorPartPose.Resting] = EyeDoorLook.MiddleResting,
                [EyeDoorPartPose.Swelling] = EyeDoorLook.MiddleSwelling,
                [EyeDoorPartPose.Swollen] = EyeDoorLook.MiddleSwollen
            },
            [EyeDoorBodyPart.Bottom] = new Dictionary<EyeDoorPartPose, EyeDoorLook>
            {
                [EyeDoorPartPose.Resting] = EyeDoorLook.BottomResting,
                [EyeDoorPartPose.Swelling] = EyeDoorLook.BottomSwelling,
                [EyeDoorPartPose.Swollen] = EyeDoorLook.BottomSwollen
            }
        };
}
