/*
 * Two toggle states for game options; Enabled is zero, so a default value reads as enabled.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Options.Artwork;
public enum GameOptionsToggleState { Enabled, Disabled }
