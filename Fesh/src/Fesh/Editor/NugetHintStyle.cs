/*
 * Supplies the brushes and shapes for editor hints in up-to-date, not-found, update, pin and link
 * states. Each property forwards to the member of the same name on
 * DottedNames.NugetHintStyleValues, reached through the Values alias. Nothing is stored here: the
 * expression-bodied getters read through again on every access.
 */
using System.Windows.Media;
using Values = DottedNames.NugetHintStyleValues;

namespace Fesh.Editor {

 /// <summary>
 /// The class is static and has no access modifier, so it is internal, and these members are
 /// visible only inside this assembly.
 /// </summary>
 static class NugetHintStyle
  {

    // *_fg : foreground, *_bg : background

    internal static SolidColorBrush upToDateFg => Values.upToDateFg;
    /// <summary>
    /// The up-to-date and not-found groups carry only a hover background beyond their base colors.
    /// </summary>
    internal static SolidColorBrush upToDateBg => Values.upToDateBg;
    internal static SolidColorBrush upToDateBgHover => Values.upToDateBgHover;
    internal static SolidColorBrush notFoundFg => Values.notFoundFg;
    internal static SolidColorBrush notFoundBg => Values.notFoundBg;
    internal static SolidColorBrush notFoundBgHover => Values.notFoundBgHover;
    /// <summary>
    /// The update group adds hover, pressed, active, focus and disabled variants.
    /// </summary>
    internal static SolidColorBrush updateFg => Values.updateFg;
    internal static SolidColorBrush updateFgHover => Values.updateFgHover;
    internal static SolidColorBrush updateFgPressed => Values.updateFgPressed;
    internal static SolidColorBrush updateBg => Values.updateBg;
    internal static SolidColorBrush updateBgPressed => Values.updateBgPressed;
    internal static SolidColorBrush updateBgActive => Values.updateBgActive;
    internal static SolidColorBrush updateBgHover => Values.updateBgHover;
    internal static SolidColorBrush updateBgFocus => Values.updateBgFocus;
    internal static SolidColorBrush updateBgDisabled => Values.updateBgDisabled;
    internal static SolidColorBrush pinFg => Values.pinFg;
    internal static SolidColorBrush pinFgHover => Values.pinFgHover;
    internal static SolidColorBrush pinFgPressed => Values.pinFgPressed;
    internal static SolidColorBrush pinBg => Values.pinBg;
    internal static SolidColorBrush pinBgPressed => Values.pinBgPressed;
    internal static SolidColorBrush pinBgFocus => Values.pinBgFocus;
    internal static SolidColorBrush pinBgHover => Values.pinBgHover;
    internal static SolidColorBrush linkBg => Values.linkBg;
    internal static SolidColorBrush linkBgHover => Values.linkBgHover;
    internal static SolidColorBrush linkFg => Values.linkFg;
    internal static SolidColorBrush linkFgFocus => Values.linkFgFocus;
    internal static SolidColorBrush linkFgActive => Values.linkFgActive;
    internal static SolidColorBrush linkFgHover => Values.linkFgHover;
    internal static SolidColorBrush linkFgDisabled => Values.linkFgDisabled;
    internal static SolidColorBrush linkBgPressed => Values.linkBgPressed;
    /// <summary>
    /// The two link members return GeometryGroup shapes, not brushes, for the normal and hover
    /// states.
    /// </summary>
    internal static GeometryGroup linkGeometry => Values.linkGeometry;
    internal static GeometryGroup linkGeometryHover => Values.linkGeometryHover;
  }
}
