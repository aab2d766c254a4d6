/*
 * Defines the one table that pairs nine AudioSoundOperation values with their camelCase string
 * names, wrapped in InstalledKeys so the JSON converter can use it.
 */
#nullable enable
using System.Collections.Generic;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Audio.Synthesis
{
    internal static partial class AudioSoundOperationKeys
    {
        /// <summary>
        /// Built once and shared by every caller. An operation left out of this table has no string
        /// name. Listing an operation twice would not throw, because indexer assignment keeps only
        /// the last string given.
        /// </summary>
        internal static InstalledKeys<AudioSoundOperation> Installed { get; } =
            new(new Dictionary<AudioSoundOperation, string>
            {
                [AudioSoundOperation.SetAdsr] = "setAdsr",
                [AudioSoundOperation.PitchSlideLegato] = "pitchSlideLegato",
                [AudioSoundOperation.PitchSlide] = "pitchSlide",
                [AudioSoundOperation.End] = "end",
                [AudioSoundOperation.BeginRepeat] = "beginRepeat",
                [AudioSoundOperation.RepeatForever] = "repeatForever",
                [AudioSoundOperation.EndRepeat] = "endRepeat",
                [AudioSoundOperation.EnableNoise] = "enableNoise",
                [AudioSoundOperation.PlayNote] = "playNote"
            });
    }
}
