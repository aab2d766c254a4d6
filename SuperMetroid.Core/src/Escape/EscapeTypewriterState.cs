using System.Diagnostics.CodeAnalysis;
using System.IO;
using SuperMetroid.Core.Escape.Artwork;
using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Escape;

/// <summary>
/// An artwork model which progressively reveals the letters of an escape warning.
/// </summary>
public sealed partial class EscapeTypewriterState(EscapeTypewriterMessage message) : IStateGraphNode
{
	private EscapeTypewriterMessage installedMessage = Ensure.NotNull(message, nameof(message));
	/// <summary>
	/// Counts down the frames to wait before typing the next character.
	/// </summary>
	private readonly UpdateCountdown _characterWait = UpdateCountdown.Ended();
	/// <summary>
	/// A tally for how long we've been rendering characters.
	/// </summary>
	private readonly ElapsedUpdates _typing = new();
	/// <inheritdoc cref="EscapeTypewriterGlyph.Corner"/>
	internal Position16<PlanePixels> Corner { get; set; }
	/// <summary>
	/// How many glyphs were typed, used to decide when to emit <see cref="EscapeTypewriterStep.TypedWithClick"/>.
	/// </summary>
	private int _glyphsWritten;
	private int _lineIndex;
	private int _characterIndex;
	/// <summary>
	/// Whether the model should no longer be updated.
	/// </summary>
	public bool Completed { get; private set; }
	/// <summary>
	/// Which warning the typewriter is writing.
	/// </summary>
	public Artwork.EscapeTypewriterMessageId MessageId { get; private set; } = message.Id;
	
	/// <summary>
	/// Attach the runtime model to its definition after reading save data.
	/// </summary>
	public void BindMessage(EscapeTypewriterMessage message)
	{
		Ensure.NotNull(message, nameof(message));
		if (MessageId != message.Id)
		{
			// Pictures are keyed by MessageId, so binding another warning's text would mismatch
			// them.
			throw new InvalidDataException(
				$"Cannot bind the {message.Id} escape warning to a typewriter typing the {MessageId} warning.");
		}
		installedMessage = message;
	}
	
	/// <summary>
	/// Progressively display each letter across the screen.
	/// </summary>
	/// <returns>
	/// Represents the type of letter that was added this frame, if any were present.
	/// </returns>
	public EscapeTypewriterStep Step()
	{
		if (Completed)
			return EscapeTypewriterStep.Complete.Instance;
		
		if (_characterWait.IsRunning)
		{
			_characterWait.Count();
			return EscapeTypewriterStep.NothingTyped.Instance;
		}
		// Wait a few frames between characters but not before the first
		_characterWait.Restart(_typing.Age < 1 ? 0 : 2);
		// Counted after the restart, so the first call still sees an age of zero and waits
		// nothing.
		_typing.Count();
		return StepInstalled(installedMessage);
	}
	
	private EscapeTypewriterStep StepInstalled(EscapeTypewriterMessage message)
	{
		// Walk through the script until we find a character which should be typed
		while (_lineIndex < message.Lines.Count)
		{
			EscapeTypewriterLine line = message.Lines[_lineIndex];
			// Empty lines are skipped within the same step without costing a frame.
			if (_characterIndex >= line.Text.Length)
			{
				// Advance to the next line if all characters were typed from the current one
				_lineIndex++;
				_characterIndex = 0;
				continue;
			}
			// Before typing a line's first letter restore the cursor
			if (_characterIndex == 0)
				Corner = line.Start;
			// The index moves past the character even when it is a space, so the next step resumes
			// after it.
			char character = line.Text[_characterIndex++];
			return TypeCharacter(character);
		}
		// Reached once every line is exhausted, immediately for a message with no lines.
		Completed = true;
		return EscapeTypewriterStep.Complete.Instance;
	}
	
	private EscapeTypewriterStep TypeCharacter(char character)
	{
		EscapeTypewriterStep type = EscapeTypewriterStep.NothingTyped.Instance;
		if (EscapeTypewriterGlyph.Types(character))
		{
			EscapeTypewriterGlyph glyph = new(
				Corner: Corner,
				Picture: EscapeTypewriterGlyph.PictureOf(MessageId, character)
			);
			// Only visible glyphs are counted, so spaces never shift when a click is due.
			_glyphsWritten++;
			type = EscapeTypewriterDefinitions.GlyphClick.IsDue(_glyphsWritten)
				? new EscapeTypewriterStep.TypedWithClick(glyph)
				: new EscapeTypewriterStep.Typed(glyph);
		}
		// Every character, spaces included, moves the cursor eight pixels right; a line's third
		// character sits 16 pixels from its start.
		Corner += new Offset16<PlanePixels>(8, 0);
		return type;
	}
}
