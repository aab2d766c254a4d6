/*
 * Lists the eight compression command kinds, numbered from Literal at zero to RelativeCopyInverted
 * at seven.
 */
namespace SuperMetroid.AssetExtraction.Compression;

public enum SmCompressionCommand { Literal, RepeatByte, AlternatePair, IncrementingSequence, AbsoluteCopy, AbsoluteCopyInverted, RelativeCopy, RelativeCopyInverted }
