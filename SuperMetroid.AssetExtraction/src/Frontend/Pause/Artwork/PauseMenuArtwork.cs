/*
 * Three pause menu enums: the atlases, the reserve tank labels and the label attribute handling.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Pause.Artwork;

public enum PauseAtlas { Map, Interface }
public enum PauseReserveLabel { Mode, ReserveTank, Manual, Auto }
public enum LabelAttributes { Replace, Preserve }
