/*
 * Pairs one narration character with its column and row, and IsSpace matches only the plain space
 * character.
 */
namespace SuperMetroid.Core.Frontend.Intro.Artwork;

public readonly partial record struct IntroNarrationCharacter ( int Column, int Row, char Character ) : IStateGraphNode
{
    public bool IsSpace => Character is ' ';
}
