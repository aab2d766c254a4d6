/*
 * Four fields of a file select slot, with Label at zero and TimeLabel at three.
 */
namespace SuperMetroid.AssetExtraction.Frontend;
internal enum FileSelectSlotField { Label, Energy, TimeValue, TimeLabel }
