namespace SuperMetroid.Core.Enemies.MamaTurtles;

/// <summary>The surface of a Mama Turtle's shell.</summary>
internal static partial class MamaTurtleShell
{
    /// <summary>Looks up the shell's surface at a horizontal offset, failing beyond the shell's reach.</summary>
    /// <remarks>A negative offset reads the right-of-origin contour, any other the left-of-origin one.</remarks>
    internal static bool TryGetSurface(int parentMinusActorX, out int surface)
    {
        var magnitude = Math.Abs(parentMinusActorX);
        if (magnitude >= 24)
        {
            surface = 0;
            return false;
        }

        // A negative offset has magnitude at least 1, so it reads indexes 0 to 22; offset -1 reads
        // RightOfOrigin[0], offset 0 LeftOfOrigin[0].
        surface = parentMinusActorX < 0
            ? MamaTurtleShellContourDefinitions.RightOfOrigin[magnitude - 1]
            : MamaTurtleShellContourDefinitions.LeftOfOrigin[magnitude];
        return true;
    }
}
