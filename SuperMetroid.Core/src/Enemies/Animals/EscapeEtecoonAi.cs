/*
 * Declares the escape Etecoon's four public actions, three public roles and two internal cue
 * kinds, with Walking and LeftWalker as the zero values.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Animals;

public enum EscapeEtecoonAction
{
    Walking,
    AwaitingEscape,
    ExpressingGratitude,
    Escaping,
}

public enum EscapeEtecoonRole
{
    LeftWalker,
    RightWalker,
    WaitForEscapeEvent,
}

internal enum EscapeEtecoonCueKind
{
    ExpressesGratitude,
    Escapes,
}
