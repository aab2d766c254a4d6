/*
 * Four installer component kinds, from Extraction at zero to PictureStore at three.
 */
namespace SuperMetroid.AssetExtraction.Installation;

internal enum InstallerComponentKind { Extraction, Standalone, Composition, PictureStore }
