/*
 * Tracks which stage a door transition's fade is in and applies it to gameplay shading each frame.
 * FadeOut, Darken, FadeIn, DoorOpened and End each replace the stage. ShadeGameplay acts only
 * while the stage is a Running one: it fades the display while sparing backgrounds, then shades
 * every background picture and the escape timer.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Fx.ColourEffects;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.World;

namespace SuperMetroid.Core.Runtime;

internal sealed partial class DoorFade(SamusColours samusColours) : IGameplayShadingSource
{
    private readonly SamusColours samusColours = Ensure.NotNull(samusColours);

    internal DoorFadeStage Stage {
        get;
        set;
    } = DoorFadeStage.None;

    /// <summary>
    /// Set only by FadeOut, so the value carries through the later stages until the next FadeOut.
    /// </summary>
    private bool betweenCommonRooms;

    internal void FadeOut(GradualFadeSteps fade, bool commonRooms)
    {
        this.betweenCommonRooms = commonRooms;
        Stage = new DoorFadeStage.FadingOut(fade);
    }

    internal void Darken() => Stage = new DoorFadeStage.Dark();

    internal void FadeIn(GradualFadeSteps fade) => Stage = new DoorFadeStage.FadingIn(fade);

    internal void DoorOpened(GradualFadeSteps fade) => Stage = new DoorFadeStage.FadingInDoorOpen(fade);

    internal void End() => Stage = DoorFadeStage.None;

    public void ShadeGameplay(GameplayShadingBuilder frame)
    {
        Ensure.NotNull(frame);

        if (Stage is not DoorFadeStage.Running running) return;

        frame.Fade(new GameplayDisplayFade(
            running.DisplayEffect,
            GameplayFadeSpares.Backgrounds,
            running.LitOnSamus(samusColours)));

        PictureShade shade = betweenCommonRooms
            ? DoorFadeShades.BackgroundDarkBetweenCommonRooms
            : DoorFadeShades.BackgroundDark;
        foreach (GameplayPictures picture in GameplayPictureDefinitions.Backgrounds) {
            running.Shade(frame, picture, shade);
        }

        // The escape timer's shade is fixed, whatever betweenCommonRooms holds.
        running.Shade(frame, GameplayPictures.EscapeTimer, DoorFadeShades.EscapeTimerDark);
    }
}
