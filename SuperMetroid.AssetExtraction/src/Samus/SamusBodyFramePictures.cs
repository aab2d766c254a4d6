namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// Top is required; Bottom is null when the frame has only a top picture.
/// </summary>
public readonly partial record struct SamusBodyFramePictures(
    SamusBodyPicture Top,
    SamusBodyPicture? Bottom);
