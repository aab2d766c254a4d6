using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;


namespace SuperMetroid.Core.Frontend.Ending;


/// <summary>
/// The credits' shooting stars, each flying from its start until it leaves the play field, then starting anew.
/// </summary>
[StateGraph(NoPreservedConstructor = true)]
internal sealed partial class EndingShootingStars
{
    internal readonly EndingShootingStar[] stars;


    /// <summary>Starts every star, delaying those whose definition asks for it.</summary>
    internal EndingShootingStars()
    {
        var starts = new List<EndingShootingStar>();

        foreach (EndingShootingStarDefinition definition in EndingShootingStarDefinitions.Stars)
        {
            EndingShootingStar star = Started(definition);

            // A zero delay leaves Delay null, so the star flies from the first frame.
            if (definition.Delay != 0)
            {
                star.Delay = UpdateCountdown.Lasting(definition.Delay);
            }

            starts.Add(star);
        }

        stars = starts.ToArray();
    }


    /// <summary>
    /// One credits frame of every star: a delayed star counts its delay down; a live one accelerates and moves,
    /// then steps its animation while inside the play field, or restarts once it has left it.
    /// </summary>
    internal void Step()
    {
        for (int index = 0; index < stars.Length; index++)
        {
            // A ref to the element, so the restart below replaces the star in the array itself.
            ref EndingShootingStar star = ref stars[index];
            var delay = star.Delay;

            if (delay != null)
            {
                // While counting down the star neither moves, animates nor is bounds-checked.
                if (delay.IsRunning)
                {
                    delay.Count();
                    continue;
                }

                // The frame the delay ends, the star does not move and its flight restarts; the
                // bounds check below still runs.
                star.Delay = null;
                star.Flight.Show(EndingShootingStarAnimations.Flight(Pace(star.Definition)), 32);
            }
            else
            {
                // Accelerate by the look's speed, then move by the velocity.
                int speed = EndingShootingStarDefinitions.SteadyLooks.Contains(star.Look) ? 1 : 2;

                // Acceleration is added before moving, so the first live frame already moves by
                // one step of it.
                star.Velocity += star.Definition.Acceleration * speed;
                star.Position += star.Velocity.ToDisplacement();
            }

            Offset16<ScreenPixels> whole = star.Position.Whole;

            // Bounds are inclusive on the whole-pixel part; a star at 3 or 256 on either axis
            // restarts.
            if (whole is { X: >= 4, X: <= 255, Y: >= 4, Y: <= 255 })
            {
                star.Flight.Step();
            }
            else
            {
                // Off screen: restart from the start.
                star = Started(star.Definition);
            }
        }
    }


    /// <summary>
    /// Draws every star that is past its delay and not idle, its picture centered on its position's whole part.
    /// </summary>
    internal void Draw(ScreenSprites sprites, SpriteSheet sheet, PictureShading shading)
    {
        foreach (EndingShootingStar star in stars)
        {
            if (star is { Delayed: false, Look: not EndingShootingStarLook.Idle })
            {
                // Subtracting the center puts the picture's middle, not its corner, on the
                // position.
                Offset16<ScreenPixels> origin = star.Position.Whole - EndingShootingStarDefinitions.SpriteCenter;

                sprites.AddImage(sheet.Frame(EndingShootingStarFrames.SheetFrameName(star.Look)), origin, shading);
            }
        }
    }


    /// <summary>The pace a star's definition gives its picture.</summary>
    private static EndingShootingStarPace Pace(EndingShootingStarDefinition definition) => definition.Pace;


    /// <summary>
    /// A star set out at its start, its flight animation showing from its definition's pace.
    /// </summary>
    private static EndingShootingStar Started(EndingShootingStarDefinition definition)
    {
        return new()
        {
            Definition = definition,
            Position = FixedVector<ScreenPixels>.FromWholePixels(Offset16<ScreenPixels>.Of(128, 128)),
            Flight = ShowingAnimationPlayer<EndingShootingStarPace, EndingShootingStarLook, NoAnimationCue>.StartShowing(EndingShootingStarAnimations.Segments, EndingShootingStarAnimations.Flight(Pace(definition)), 32),
        };
    }
}
