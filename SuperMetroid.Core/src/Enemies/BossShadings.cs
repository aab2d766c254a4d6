/*
 * Show stores one source per layer, and InOrder yields the sources in the fixed order of the Order
 * array. The order in which Show was called therefore has no effect on the output, and layers that
 * have no source are skipped.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Assets;

// The gameplay shadings the boss programs attach, keyed by layer and yielded in a fixed order.
namespace SuperMetroid.Core.Enemies
{
    internal sealed partial class BossShadings
    {
        /// <summary>
        /// The yield order runs from Ridley first to Kraid last, and a layer missing from this
        /// array is never yielded, even after it is shown.
        /// </summary>
        private static readonly BossShadingLayer[] Order =
        [
            BossShadingLayer.Ridley,
            BossShadingLayer.CeresEscape,
            BossShadingLayer.SporeSpawn,
            BossShadingLayer.Phantoon,
            BossShadingLayer.Draygon,
            BossShadingLayer.Crocomire,
            BossShadingLayer.KraidBackdrop,
            BossShadingLayer.Kraid
        ];

        private readonly Dictionary<BossShadingLayer, IGameplayShadingSource> attached = [];

        internal void Show(BossShadingLayer layer, IGameplayShadingSource source)
        {
            // Assigning through the indexer overwrites, so showing a layer twice keeps only the
            // newer source.
            attached[layer] = Ensure.NotNull(source, nameof(source));
        }

        internal IEnumerable<IGameplayShadingSource> InOrder
        {
            get
            {
                foreach (BossShadingLayer layer in Order)
                {
                    // The iterator is lazy, so each enumeration reads the dictionary again and
                    // sees sources shown since the last one.
                    if (attached.TryGetValue(layer, out IGameplayShadingSource? source)) yield return source;
                }
            }
        }
    }
}
