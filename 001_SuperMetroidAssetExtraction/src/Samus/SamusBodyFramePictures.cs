namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Top is required; Bottom is null when the frame has only a top picture.
/// </summary>
public readonly record struct SamusBodyFramePictures(
    SamusBodyPicture Top,
    SamusBodyPicture? Bottom);
