/*
 * In SamusBodyHalvesShown, Both is three and so equals Top | Bottom numerically.
 */
namespace SuperMetroid.AssetExtraction.Samus;

public enum SamusBodyHalf { Top, Bottom }
public enum SamusBodyHalvesShown { Neither, Top, Bottom, Both }
