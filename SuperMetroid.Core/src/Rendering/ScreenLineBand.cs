/*
 * Holds a span of screen lines from a first line to an end line, both checked to lie within 0 to
 * 224.
 */
namespace SuperMetroid.Core.Rendering
{
  public readonly partial record struct ScreenLineBand : IStateGraphNode
  {
    private readonly int _firstLine;
    private readonly int _endLine;

    public int FirstLine => _firstLine;

    public int EndLine => _endLine;

    public ScreenLineBand(int firstLine, int endLine)
    {
      _firstLine = Ensure.BetweenInclusive(0, 224, firstLine, nameof(firstLine));
      // Reads FirstLine after it is set, so firstLine 10 with endLine 9 throws, while 10 and 10
      // pass.
      _endLine = Ensure.BetweenInclusive(FirstLine, 224, endLine, nameof(endLine));
    }
  }
}
