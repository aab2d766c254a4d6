/*
 * Two game over text controls, with End at zero and NextLine at one.
 */
namespace SuperMetroid.AssetExtraction.Frontend;
internal enum GameOverTextControl { End, NextLine }
