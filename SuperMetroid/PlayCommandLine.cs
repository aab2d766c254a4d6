namespace SuperMetroid;

/// <summary>
/// What <c>play ROOT</c> was asked for beyond the root: how many frames to step (all, until the
/// player quits, when none is given), a controller recording to play instead of the keyboard, a
/// recording to write, and the debugger save states to restore before the first frame and to
/// save after the last.
/// </summary>
internal sealed record PlayCommandLine(int? Frames, string? Input, string? Record, string? LoadState, string? SaveState)
{
    /// <summary>Reads the options; null when one is unknown, lacks its value or is given twice.</summary>
    internal static PlayCommandLine? Parse(IReadOnlyList<string> options)
    {
        var values = new Dictionary<string, string>(StringComparer.Ordinal);
        for (int index = 0; index < options.Count; index += 2)
        {
            if (options[index] is not ("--frames" or "--input" or "--record" or "--load-state" or "--save-state")
                || index + 1 == options.Count || !values.TryAdd(options[index], options[index + 1]))
                return null;
        }

        int? frames = null;
        if (values.TryGetValue("--frames", out string? count))
        {
            if (!int.TryParse(count, out int parsed) || parsed < 0)
                return null;
            frames = parsed;
        }
        return new PlayCommandLine(frames, values.GetValueOrDefault("--input"), values.GetValueOrDefault("--record"),
            values.GetValueOrDefault("--load-state"), values.GetValueOrDefault("--save-state"));
    }
}
