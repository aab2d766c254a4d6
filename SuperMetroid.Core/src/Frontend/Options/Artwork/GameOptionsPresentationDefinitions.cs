/*
 * Maps options-screen enums to the strings used for page names, language names, heading sprite
 * frames, controller button labels, controller actions and toggles. LanguageNames,
 * HeadingSpriteNames, ControllerActionNames and ToggleNames are wrapped in IdentityTable.
 * PageNames and ControllerLabelNames are plain read-only dictionaries. ControllerLabelButtons is
 * the only public member, and the only one that fixes an order rather than a mapping.
 */
using System.Collections.Generic;

using SuperMetroid.Core.Frontend;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.Options.Artwork;

public static partial class GameOptionsPresentationDefinitions
{
  internal static readonly IReadOnlyDictionary< GameOptionsPage, string > PageNames = new Dictionary< GameOptionsPage, string >
  {
    [ GameOptionsPage.Primary ] = "Primary",
    [ GameOptionsPage.Controller ] = "Controller",
    [ GameOptionsPage.Special ] = "Special",
  };

  internal static readonly IdentityTable< TextLanguage, string > LanguageNames = new ( new Dictionary< TextLanguage, string >
  {
    [ TextLanguage.English ] = "English",
    [ TextLanguage.Japanese ] = "Japanese",
  } );

  /// <summary>
  /// Values are sprite frame names rather than display text, and each one is the page name with a
  /// "Heading." prefix.
  /// </summary>
  internal static readonly IdentityTable< GameOptionsPage, string > HeadingSpriteNames = new ( new Dictionary< GameOptionsPage, string >
  {
    [ GameOptionsPage.Primary ] = "Heading.Primary",
    [ GameOptionsPage.Controller ] = "Heading.Controller",
    [ GameOptionsPage.Special ] = "Heading.Special",
  } );

  /// <summary>
  /// List order, not enum order, sets the sequence of the labels, with Select placed between B and
  /// Y. The list holds the same seven buttons that key ControllerLabelNames, so every listed button
  /// has a name.
  /// </summary>
  public static IReadOnlyList< ControllerButton > ControllerLabelButtons { get; } =
  [
    ControllerButton.X,
    ControllerButton.A,
    ControllerButton.B,
    ControllerButton.Select,
    ControllerButton.Y,
    ControllerButton.L,
    ControllerButton.R,
  ];

  internal static readonly IReadOnlyDictionary< ControllerButton, string > ControllerLabelNames = new Dictionary< ControllerButton, string >
  {
    [ ControllerButton.X ] = "X",
    [ ControllerButton.A ] = "A",
    [ ControllerButton.B ] = "B",
    [ ControllerButton.Select ] = "Select",
    [ ControllerButton.Y ] = "Y",
    [ ControllerButton.L ] = "L",
    [ ControllerButton.R ] = "R",
  };

  /// <summary>
  /// Each action's string matches its enum member name exactly, so renaming a member without
  /// updating its string breaks that match.
  /// </summary>
  internal static readonly IdentityTable< ControllerAction, string > ControllerActionNames = new ( new Dictionary< ControllerAction, string >
  {
    [ ControllerAction.Shoot ] = "Shoot",
    [ ControllerAction.Jump ] = "Jump",
    [ ControllerAction.Dash ] = "Dash",
    [ ControllerAction.ItemSelect ] = "ItemSelect",
    [ ControllerAction.ItemCancel ] = "ItemCancel",
    [ ControllerAction.AimUp ] = "AimUp",
    [ ControllerAction.AimDown ] = "AimDown",
  } );

  internal static readonly IdentityTable< GameOptionsToggle, string > ToggleNames = new ( new Dictionary< GameOptionsToggle, string >
  {
    [ GameOptionsToggle.IconCancel ] = "IconCancel",
    [ GameOptionsToggle.Moonwalk ] = "Moonwalk",
  } );
}
