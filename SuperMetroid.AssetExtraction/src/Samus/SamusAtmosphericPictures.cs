/*
 * Two atmospheric picture groups for Samus: footstep splash, and lava and dust.
 */
namespace SuperMetroid.AssetExtraction.Samus;
internal enum SamusAtmosphericPictures { FootstepSplash, LavaAndDust }
