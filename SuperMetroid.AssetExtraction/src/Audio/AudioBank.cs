namespace SuperMetroid.AssetExtraction.Audio;

/// <summary>
/// Names the SPC data chunks whose records export as audio-bank entries.
/// </summary>
public enum AudioBank
{
   /// <summary>
   /// The driver program's data.
   /// </summary>
   SpcEngine = 0,

   /// <summary>
   /// The title sequence track.
   /// </summary>
   TitleSequence = 1,

   /// <summary>
   /// The empty Crateria track.
   /// </summary>
   EmptyCrateria = 2,

   /// <summary>
   /// The lower Crateria track.
   /// </summary>
   LowerCrateria = 3,

   /// <summary>
   /// The upper Crateria track.
   /// </summary>
   UpperCrateria = 4,

   /// <summary>
   /// The Green Brinstar track.
   /// </summary>
   GreenBrinstar = 5,

   /// <summary>
   /// The red Brinstar track.
   /// </summary>
   RedBrinstar = 6,

   /// <summary>
   /// The upper Norfair track.
   /// </summary>
   UpperNorfair = 7,

   /// <summary>
   /// The lower Norfair track.
   /// </summary>
   LowerNorfair = 8,

   /// <summary>
   /// The Maridia track.
   /// </summary>
   Maridia = 9,

   /// <summary>
   /// The Tourian track.
   /// </summary>
   Tourian = 10,

   /// <summary>
   /// The Mother Brain battle track.
   /// </summary>
   MotherBrain = 11,

   /// <summary>
   /// Boss battle track 1.
   /// </summary>
   BossFight1 = 12,

   /// <summary>
   /// Boss battle track 2.
   /// </summary>
   BossFight2 = 13,

   /// <summary>
   /// The mini-boss battle track.
   /// </summary>
   MiniBossFight = 14,

   /// <summary>
   /// The Ceres station track.
   /// </summary>
   Ceres = 15,

   /// <summary>
   /// The Wrecked Ship track.
   /// </summary>
   WreckedShip = 16,

   /// <summary>
   /// The Zebes explosion track.
   /// </summary>
   ZebesExplosion = 17,

   /// <summary>
   /// The intro track.
   /// </summary>
   Intro = 18,

   /// <summary>
   /// The death track.
   /// </summary>
   Death = 19,

   /// <summary>
   /// The credits track.
   /// </summary>
   Credits = 20,

   /// <summary>
   /// The "last Metroid in captivity" track.
   /// </summary>
   LastMetroidInCaptivity = 21,

   /// <summary>
   /// The "galaxy at peace" track.
   /// </summary>
   GalaxyAtPeace = 22,

   /// <summary>
   /// The Baby Metroid's second boss battle track.
   /// </summary>
   BabyMetroidBossFight2 = 23,

   /// <summary>
   /// The Samus theme in its upper Crateria version.
   /// </summary>
   SamusThemeUpperCrateria = 24,
}
