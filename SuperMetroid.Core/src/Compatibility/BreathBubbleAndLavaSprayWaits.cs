using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility
{
    /// <summary>
    /// Waits, counted in updates, that hold back breath bubbles and lava spray.
    /// </summary>
    public sealed partial class BreathBubbleAndLavaSprayWaits : IStateGraphNode
    {
        /// <summary>How long bubbles are withheld, from <see cref="HoldBubbles"/>.</summary>
        internal readonly UpdateCountdown bubbleWait = UpdateCountdown.Ended();

        /// <summary>How long spray is withheld when a caller asks for it, from <see cref="HoldSpray"/>.</summary>
        internal readonly UpdateCountdown sprayWait = UpdateCountdown.Ended();

        /// <summary>Bubbles can form once their wait is over.</summary>
        public bool BubbleCanForm => bubbleWait.IsOver;

        /// <summary>Spray can start once its wait is over.</summary>
        public bool SprayCanStart => sprayWait.IsOver;

        /// <summary>
        /// Zero or a negative count throws rather than freeing bubbles. Only ReleaseBubbles ends
        /// the wait early.
        /// </summary>
        public void HoldBubbles(int updates)
        {
            bubbleWait.Restart(Positive(updates));
        }

        /// <summary>Ends the bubble wait at once.</summary>
        public void ReleaseBubbles()
        {
            bubbleWait.End();
        }

        public void HoldSpray(int updates)
        {
            sprayWait.Restart(Positive(updates));
        }

        /// <summary>Ends such a withhold at once.</summary>
        public void ReleaseSpray()
        {
            sprayWait.End();
        }

        /// <summary>Counts one update off both waits.</summary>
        public void Advance()
        {
            // Call once per update. Each extra call takes one more update off both waits at once.
            bubbleWait.Step();
            sprayWait.Step();
        }

        /// <summary>
        /// Frees bubbles and spray together, the same state the fields start in.
        /// </summary>
        public void Clear()
        {
            bubbleWait.End();
            sprayWait.End();
        }

        private static int Positive(int updates) => updates > 0
            ? updates
            : throw new ArgumentOutOfRangeException(nameof(updates), updates, "An effect is shown for one update or more.");
    }
}
