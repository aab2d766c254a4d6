/*
 * Moves a Magdollite rise stage one step up or down a fixed order of nine stages, and looks up its
 * phase definition.
 */
namespace SuperMetroid.Core.Enemies.Magdollite;

public static partial class MagdolliteRiseStages
{
    /// <summary>
    /// Setup is at index 0 and EightSegments is at index 8; Higher and Lower step through this
    /// array by index.
    /// </summary>
    private static readonly MagdolliteRiseStage[] RiseOrder =
        [
            MagdolliteRiseStage.Setup,
            MagdolliteRiseStage.OneSegment,
            MagdolliteRiseStage.TwoSegments,
            MagdolliteRiseStage.ThreeSegments,
            MagdolliteRiseStage.FourSegments,
            MagdolliteRiseStage.FiveSegments,
            MagdolliteRiseStage.SixSegments,
            MagdolliteRiseStage.SevenSegments,
            MagdolliteRiseStage.EightSegments,
        ];

    private static int PlaceInRise(MagdolliteRiseStage stage)
    {
        // Array.IndexOf returns -1 for a value not in the array, so an undefined enum value throws
        // here.
        int place = Array.IndexOf(RiseOrder, stage);
        return place >= 0
            ? place
            : throw new ArgumentOutOfRangeException(nameof(stage), stage, "Undefined Magdollite rise stage.");
    }

    extension(MagdolliteRiseStage stage)
    {
        internal MagdollitePhaseDefinition Phase
        {
            get
            {
                // A stage with no entry in the table throws KeyNotFoundException.
                return MagdollitePhaseDefinitions.Phases[stage];
            }
        }

        /// <summary>Throws for a stage with no higher behind it.</summary>
        public MagdolliteRiseStage Higher
        {
            get
            {
                int place = PlaceInRise(stage);

                // From Setup (0), this gives OneSegment. From EightSegments (8, which is Length −
                // 1), it throws.
                return place < RiseOrder.Length - 1
                    ? RiseOrder[place + 1]
                    : throw new InvalidDataException($"A Magdollite arm's rise has no stage above {stage}.");
            }
        }

        /// <summary>Throws for a stage with no lower behind it.</summary>
        public MagdolliteRiseStage Lower
        {
            get
            {
                int place = PlaceInRise(stage);

                // From OneSegment (1), this gives Setup. From Setup (0), it throws.
                return place > 0
                    ? RiseOrder[place - 1]
                    : throw new InvalidDataException($"A Magdollite arm's rise has no stage below {stage}.");
            }
        }
    }
}
