/*
 * Holds a colour as three levels from 0 to 31, one per channel, and converts it to and from
 * RgbColor, where a level is shown as level * 8 + level / 4. Of accepts only channel values that
 * lie exactly on that scale, using a table built once from Shown. Every other way of making a
 * value, including Grey, the With methods and Map, goes through the constructor, so each level is
 * checked against 0-31.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Compatibility;

[StateGraph]
public readonly partial record struct FadeLevelColour : IEquatable<FadeLevelColour>
{
    public const int FullLevel = 31;

    private const int ChannelValuesPerLevel = 8;

    private const int LevelsPerSpread = 4;

    /// <summary>
    /// The table is built from constants, so it is complete before Of first reads it. Shown rises
    /// by 8 or 9 from one level to the next, so no two levels share a key.
    /// </summary>
    private static readonly Dictionary<int, int> LevelByChannel = LevelsByChannel();

    private readonly int _red;
    private readonly int _green;
    private readonly int _blue;

    public FadeLevelColour(int red, int green, int blue)
    {
        this._red = Level(red, "red");
        this._green = Level(green, "green");
        this._blue = Level(blue, "blue");
    }

    public int Red => this._red;

    public int Green => this._green;

    public int Blue => this._blue;

    /// <summary>
    /// A channel value outside Red, Green and Blue throws rather than falling back to a default
    /// channel.
    /// </summary>
    public int this[ColorChannel channel] => channel switch
    {
        ColorChannel.Red => Red,
        ColorChannel.Green => Green,
        ColorChannel.Blue => Blue,
        _ => throw new ArgumentOutOfRangeException(nameof(channel), channel, "Undefined color channel."),
    };

    public static FadeLevelColour Of(RgbColor colour)
    {
        return new FadeLevelColour(
            LevelOf(colour.Red, colour),
            LevelOf(colour.Green, colour),
            LevelOf(colour.Blue, colour));
    }

    public RgbColor ToColour()
    {
        return new RgbColor(Shown(Red), Shown(Green), Shown(Blue));
    }

    public static FadeLevelColour Grey(int level)
    {
        return new FadeLevelColour(level, level, level);
    }

    public FadeLevelColour With(ColorChannel channel, int value) => channel switch
    {
        ColorChannel.Red => WithRed(value),
        ColorChannel.Green => WithGreen(value),
        ColorChannel.Blue => WithBlue(value),
        _ => throw new ArgumentOutOfRangeException(nameof(channel), channel, "Undefined color channel."),
    };

    public FadeLevelColour WithRed(int red)
    {
        return new FadeLevelColour(red, Green, Blue);
    }

    public FadeLevelColour WithGreen(int green)
    {
        return new FadeLevelColour(Red, green, Blue);
    }

    public FadeLevelColour WithBlue(int blue)
    {
        return new FadeLevelColour(Red, Green, blue);
    }

    /// <summary>
    /// The map is called once for each channel, in red, green, blue order, and each result must
    /// still be a level from 0 to 31.
    /// </summary>
    public FadeLevelColour Map(Func<ColorChannel, int, int> map)
    {
        Ensure.NotNull(map, nameof(map));
        return new FadeLevelColour(
            map(ColorChannel.Red, Red),
            map(ColorChannel.Green, Green),
            map(ColorChannel.Blue, Blue));
    }

    public override string ToString()
    {
        return $"Levels(r{Red}, g{Green}, b{Blue})";
    }

    /// <summary>
    /// A shown value of 255 gives level 31, while 254 is not on the scale and throws.
    /// </summary>
    private static int LevelOf(int channel, RgbColor colour)
    {
        if (!LevelByChannel.TryGetValue(channel, out var level))
            throw new ArgumentException($"{colour} is not a colour of thirty-two levels a channel.", nameof(colour));
        return level;
    }

    /// <summary>
    /// Level 31 gives 248 + 7 = 255, level 4 gives 32 + 1 = 33, and level 3 gives 24 + 0 = 24.
    /// </summary>
    private static int Shown(int level)
    {
        return level * ChannelValuesPerLevel + level / LevelsPerSpread;
    }

    private static Dictionary<int, int> LevelsByChannel()
    {
        var levels = new Dictionary<int, int>();
        for (int level = 0; level <= FullLevel; level++)
            levels[Shown(level)] = level;
        return levels;
    }

    private static int Level(int value, string name)
    {
        if (value < 0 || value > FullLevel)
            throw new ArgumentOutOfRangeException(name, value, $"A colour level is 0-{FullLevel}.");
        return value;
    }
}
