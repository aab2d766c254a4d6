/*
 * Value type for one step of the room flash. The static constructor makes one image per step,
 * once, so callers pick from All instead of building images through the private constructor.
 * ToString writes the brace form by hand.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SuperMetroid.Core.Bosses.MotherBrain;

public readonly partial record struct MotherBrainRoomFlashImage {
    static MotherBrainRoomFlashImage() {
        var images = new List<MotherBrainRoomFlashImage>();
        // With FlashFrameCount at 14, Range yields steps 0 through 13 in order.
        images.AddRange(Enumerable.Range(0, MotherBrainRoomFlashDefinitions.FlashFrameCount).Select(step => new MotherBrainRoomFlashImage(step)));
        All = [.. images];
    }

    private MotherBrainRoomFlashImage(int step) {
        Step = step;
    }

    public int Step { get; }

    public static IReadOnlyList<MotherBrainRoomFlashImage> All { get; }

    public override string ToString() {
        StringBuilder builder = new();
        builder.Append(nameof(MotherBrainRoomFlashImage));
        builder.Append(" { ");
        // PrintMembers always returns true, so a space comes before the closing brace, giving
        // "MotherBrainRoomFlashImage { Step = 3 }".
        if (PrintMembers(builder)) {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder) {
        builder.Append("Step = ");
        builder.Append(Step.ToString());
        return true;
    }
}
