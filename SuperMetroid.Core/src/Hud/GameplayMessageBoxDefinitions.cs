/*
 * Stores, for each gameplay message, the minimum number of frames it must stay on screen, whether
 * it asks the player to confirm a save, and which panel button it is bound to. Nested classes hold
 * the timing constants, the order of button glyphs and the window's vertical centre used with
 * these messages. Message returns the entry for one id from the Messages table.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Hud;

/// <summary>The gameplay messages with their minimum display frames, confirmation and panel button binding.</summary>
public static partial class GameplayMessageBoxDefinitions
{
	/// <summary>
	/// Indexes the Messages table by id; the table has entries only for the ids listed below.
	/// </summary>
	public static GameplayMessageDefinition Message(GameplayMessageId messageId)=>Messages[messageId];

	/// <summary>
	/// Item pickups use 360 frames and station notices use 10, written as literals here, so editing
	/// Timing does not change these entries; the two save prompts pass null frames with a
	/// confirmation kind instead, and only a few items name a Shoot or Run panel binding.
	/// </summary>
	public static IdentityTable<GameplayMessageId,GameplayMessageDefinition>Messages{get;}=new(new Dictionary<GameplayMessageId,GameplayMessageDefinition>
	{
		[GameplayMessageId.EnergyTank]=new(360),
		[GameplayMessageId.MissileTank]=new(360,GameplayMessageConfirmation.None,GameplayMessagePanelButtonBinding.Shoot),
		[GameplayMessageId.SuperMissileTank]=new(360,GameplayMessageConfirmation.None,GameplayMessagePanelButtonBinding.Shoot),
		[GameplayMessageId.PowerBombTank]=new(360,GameplayMessageConfirmation.None,GameplayMessagePanelButtonBinding.Shoot),
		[GameplayMessageId.GrappleBeam]=new(360,GameplayMessageConfirmation.None,GameplayMessagePanelButtonBinding.Shoot),
		[GameplayMessageId.XrayScope]=new(360,GameplayMessageConfirmation.None,GameplayMessagePanelButtonBinding.Run),
		[GameplayMessageId.VariaSuit]=new(360),
		[GameplayMessageId.SpringBall]=new(360),
		[GameplayMessageId.MorphBall]=new(360),
		[GameplayMessageId.ScrewAttack]=new(360),
		[GameplayMessageId.HiJumpBoots]=new(360),
		[GameplayMessageId.SpaceJump]=new(360),
		[GameplayMessageId.SpeedBooster]=new(360,GameplayMessageConfirmation.None,GameplayMessagePanelButtonBinding.Run),
		[GameplayMessageId.ChargeBeam]=new(360),
		[GameplayMessageId.IceBeam]=new(360),
		[GameplayMessageId.WaveBeam]=new(360),
		[GameplayMessageId.SpazerBeam]=new(360),
		[GameplayMessageId.PlasmaBeam]=new(360),
		[GameplayMessageId.Bombs]=new(360,GameplayMessageConfirmation.None,GameplayMessagePanelButtonBinding.Shoot),
		[GameplayMessageId.MapDataAccessCompleted]=new(10),
		[GameplayMessageId.EnergyRechargeCompleted]=new(10),
		[GameplayMessageId.MissileRechargeCompleted]=new(10),
		[GameplayMessageId.SaveConfirmation]=new(null,GameplayMessageConfirmation.Save),
		[GameplayMessageId.SaveCompleted]=new(10),
		[GameplayMessageId.ReserveTank]=new(360),
		[GameplayMessageId.GravitySuit]=new(360),
		[GameplayMessageId.GunshipSaveConfirmation]=new(null,GameplayMessageConfirmation.SaveThenCompletionNotice)
	});

	public static class Timing
	{
		/// <summary>
		/// Equals the 360 frames written out for the item entries above.
		/// </summary>
		internal const int ItemMinimumDisplayFrames=360;
		public const int StationMinimumDisplayFrames=10,GunshipSavingSoundFrames=160;
		/// <summary>
		/// With a 2-pixel step the maximum radius is 12*2 = 24 pixels, which is twelve steps.
		/// </summary>
		public const int RadiusStepPixels=2,MaximumRadiusPixels=12*RadiusStepPixels;
	}

	public static class Buttons
	{
		public static ImmutableArray<ControllerButton>GlyphOrder{get;}=
		[
			ControllerButton.A,ControllerButton.B,ControllerButton.X,ControllerButton.Y,ControllerButton.Select,ControllerButton.L,ControllerButton.R
		];
	}

	public static class Layout{public const int WindowCenterY=124;}
}
