/*
 * Gives the XAML type system untyped read and write access to properties of WinUI controls and of
 * the app's own windows, dialogs and user controls. Each method takes its target as object and
 * casts it to one concrete type. A getter returns a single property boxed as object, and a setter
 * casts the incoming object to the property's type before assigning it. The number in each method
 * name pairs a getter with its setter for the same member, and that pairing follows the number,
 * not the position: the getters for 118 and 119 sit before 89 while their setters come much later.
 * The methods share no state, so they can be called in any order; a target or value of the wrong
 * type surfaces as an exception from the cast.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation.Provider;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Interop;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using System.Collections.Generic;

namespace unarchiverOne.unarchiverOne_unpackaged_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler", " 1.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    partial class XamlTypeInfoProvider
    {
                    /// <summary>
                    /// Value is unboxed to bool, so it must be a boxed bool. A boxed int 1 throws
                    /// InvalidCastException, and null throws NullReferenceException because a value
                    /// type cannot be unboxed from null. The same holds for every (bool) and
                    /// (double) setter in this class.
                    /// </summary>
                    private void set_80_NavigationViewItemBase_IsSelected(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase)instance).IsSelected = (bool)Value;
                    }
                    /// <summary>
                    /// The double is boxed into a new object on each call, so two reads of the same
                    /// length compare equal only through Equals, not through reference equality.
                    /// </summary>
                    private object get_81_NavigationViewItem_CompactPaneLength(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).CompactPaneLength;
                    }
                    /// <summary>
                    /// The bool is boxed on return; a caller reading it back must unbox to bool,
                    /// not to any other type.
                    /// </summary>
                    private object get_82_NavigationViewItem_HasUnrealizedChildren(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).HasUnrealizedChildren;
                    }
                    private void set_82_NavigationViewItem_HasUnrealizedChildren(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).HasUnrealizedChildren = (bool)Value;
                    }
                    /// <summary>
                    /// A NavigationViewItem target is required; a plain NavigationViewItemBase that
                    /// is not a NavigationViewItem throws InvalidCastException at this cast.
                    /// </summary>
                    private object get_83_NavigationViewItem_Icon(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).Icon;
                    }
                    /// <summary>
                    /// This is a reference cast, so null passes through and is assigned as is. Any
                    /// object that is not an IconElement, such as a glyph string, throws
                    /// InvalidCastException.
                    /// </summary>
                    private void set_83_NavigationViewItem_Icon(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).Icon = (global::Microsoft.UI.Xaml.Controls.IconElement)Value;
                    }
                    /// <summary>
                    /// The instance cast throws InvalidCastException for any other control type,
                    /// for example a TreeViewItem passed by mistake.
                    /// </summary>
                    private object get_84_NavigationViewItem_IsChildSelected(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).IsChildSelected;
                    }
                    private void set_84_NavigationViewItem_IsChildSelected(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).IsChildSelected = (bool)Value;
                    }
                    /// <summary>
                    /// The getter and setter for 85 act on NavigationViewItem.IsExpanded, which is
                    /// a different member from the TreeViewItem and TreeViewNode IsExpanded members
                    /// numbered 113 and 136.
                    /// </summary>
                    private object get_85_NavigationViewItem_IsExpanded(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).IsExpanded;
                    }
                    private void set_85_NavigationViewItem_IsExpanded(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).IsExpanded = (bool)Value;
                    }
                    /// <summary>
                    /// No setter is paired with 86 in this file, so the returned list is the only
                    /// handle: callers change its items rather than replace it. The
                    /// IList&lt;object&gt; cast would throw InvalidCastException if the runtime
                    /// collection did not implement that interface.
                    /// </summary>
                    private object get_86_NavigationViewItem_MenuItems(object instance)
                    {
                        return (IList<object>)((global::Microsoft.UI.Xaml.Controls.NavigationViewItem) instance).MenuItems;
                    }
                    private object get_87_NavigationViewItem_MenuItemsSource(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).MenuItemsSource;
                    }
                    /// <summary>
                    /// Value is assigned without a cast, which compiles only because
                    /// MenuItemsSource is typed object. Any object, including null, is accepted
                    /// here.
                    /// </summary>
                    private void set_87_NavigationViewItem_MenuItemsSource(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).MenuItemsSource = Value;
                    }
                    /// <summary>
                    /// Like every getter here, this one dereferences instance, so a null instance
                    /// throws NullReferenceException before the property is read.
                    /// </summary>
                    private object get_88_NavigationViewItem_SelectsOnInvoked(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).SelectsOnInvoked;
                    }
                    private void set_88_NavigationViewItem_SelectsOnInvoked(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).SelectsOnInvoked = (bool)Value;
                    }
                    /// <summary>
                    /// Numbered 118 and placed before 89; its setter set_118 appears further down.
                    /// A maintainer adding a member must keep the number in both names identical
                    /// for the pair to line up.
                    /// </summary>
                    private object get_118_ExplorerItemTemplateSelector_FolderTemplate(object instance)
                    {
                        return ((global::unzip.Model.ExplorerItemTemplateSelector)instance).FolderTemplate;
                    }
                    private object get_119_ExplorerItemTemplateSelector_FileTemplate(object instance)
                    {
                        return ((global::unzip.Model.ExplorerItemTemplateSelector)instance).FileTemplate;
                    }
                    /// <summary>
                    /// The MainWindow cast means only a MainWindow instance works here; a
                    /// SimpleWindow, which also has a mainframe member read by 117, is not
                    /// accepted.
                    /// </summary>
                    private object get_89_MainWindow_IsUpgradeReminder(object instance)
                    {
                        return ((global::unzip.MainWindow)instance).IsUpgradeReminder;
                    }
                    private void set_89_MainWindow_IsUpgradeReminder(object instance, object Value)
                    {
                        ((global::unzip.MainWindow)instance).IsUpgradeReminder = (bool)Value;
                    }
                    /// <summary>
                    /// IsUpgradeNormal is read here with no setter paired under 90 in this file,
                    /// unlike IsUpgradeReminder under 89.
                    /// </summary>
                    private object get_90_MainWindow_IsUpgradeNormal(object instance)
                    {
                        return ((global::unzip.MainWindow)instance).IsUpgradeNormal;
                    }
                    /// <summary>
                    /// The mainframe member of MainWindow is returned typed as object; callers cast
                    /// it back to its real type themselves.
                    /// </summary>
                    private object get_91_MainWindow_mainframe(object instance)
                    {
                        return ((global::unzip.MainWindow)instance).mainframe;
                    }
                    private object get_92_MainWindow_gdprframe(object instance)
                    {
                        return ((global::unzip.MainWindow)instance).gdprframe;
                    }
                    /// <summary>
                    /// IsShowGdpr is boxed as bool on return, the same shape as the other bool
                    /// getters.
                    /// </summary>
                    private object get_93_MainWindow_IsShowGdpr(object instance)
                    {
                        return ((global::unzip.MainWindow)instance).IsShowGdpr;
                    }
                    private void set_93_MainWindow_IsShowGdpr(object instance, object Value)
                    {
                        ((global::unzip.MainWindow)instance).IsShowGdpr = (bool)Value;
                    }
                    private object get_94_MainWindow_ExtractIconUri(object instance)
                    {
                        return ((global::unzip.MainWindow)instance).ExtractIconUri;
                    }
                    /// <summary>
                    /// The (string) cast on null yields null, so null is accepted and assigned. A
                    /// System.Uri object would throw InvalidCastException, since this property
                    /// takes the address as a string.
                    /// </summary>
                    private void set_94_MainWindow_ExtractIconUri(object instance, object Value)
                    {
                        ((global::unzip.MainWindow)instance).ExtractIconUri = (string)Value;
                    }
                    /// <summary>
                    /// The icon-address members from 94 to 100 share one shape: a string getter and
                    /// a string setter per member, each cast to MainWindow.
                    /// </summary>
                    private object get_95_MainWindow_CompressIconUri(object instance)
                    {
                        return ((global::unzip.MainWindow)instance).CompressIconUri;
                    }
                    private void set_95_MainWindow_CompressIconUri(object instance, object Value)
                    {
                        ((global::unzip.MainWindow)instance).CompressIconUri = (string)Value;
                    }
                    /// <summary>
                    /// Returns the string unchanged; if the property holds null, the caller
                    /// receives null rather than an empty string.
                    /// </summary>
                    private object get_96_MainWindow_FeedbackIconUri(object instance)
                    {
                        return ((global::unzip.MainWindow)instance).FeedbackIconUri;
                    }
                    private void set_96_MainWindow_FeedbackIconUri(object instance, object Value)
                    {
                        ((global::unzip.MainWindow)instance).FeedbackIconUri = (string)Value;
                    }
                    private object get_97_MainWindow_SettingsIconUri(object instance)
                    {
                        return ((global::unzip.MainWindow)instance).SettingsIconUri;
                    }
                    private void set_97_MainWindow_SettingsIconUri(object instance, object Value)
                    {
                        ((global::unzip.MainWindow)instance).SettingsIconUri = (string)Value;
                    }
                    private object get_98_MainWindow_AboutIconUri(object instance)
                    {
                        return ((global::unzip.MainWindow)instance).AboutIconUri;
                    }
                    private void set_98_MainWindow_AboutIconUri(object instance, object Value)
                    {
                        ((global::unzip.MainWindow)instance).AboutIconUri = (string)Value;
                    }
                    /// <summary>
                    /// Reads UpdateIconUri from the MainWindow instance with the same string shape
                    /// as the other icon addresses.
                    /// </summary>
                    private object get_99_MainWindow_UpdateIconUri(object instance)
                    {
                        return ((global::unzip.MainWindow)instance).UpdateIconUri;
                    }
                    private void set_99_MainWindow_UpdateIconUri(object instance, object Value)
                    {
                        ((global::unzip.MainWindow)instance).UpdateIconUri = (string)Value;
                    }
                    /// <summary>
                    /// The last of the MainWindow icon addresses, numbered 100; the ProgressRing
                    /// members follow from 101.
                    /// </summary>
                    private object get_100_MainWindow_ToolBoxIconUri(object instance)
                    {
                        return ((global::unzip.MainWindow)instance).ToolBoxIconUri;
                    }
                    private void set_100_MainWindow_ToolBoxIconUri(object instance, object Value)
                    {
                        ((global::unzip.MainWindow)instance).ToolBoxIconUri = (string)Value;
                    }
                    /// <summary>
                    /// The instance cast requires a ProgressRing; the returned bool is boxed.
                    /// </summary>
                    private object get_101_ProgressRing_IsActive(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsActive;
                    }
                    private void set_101_ProgressRing_IsActive(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsActive = (bool)Value;
                    }
                    /// <summary>
                    /// IsIndeterminate is boxed as bool on return.
                    /// </summary>
                    private object get_102_ProgressRing_IsIndeterminate(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsIndeterminate;
                    }
                    private void set_102_ProgressRing_IsIndeterminate(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).IsIndeterminate = (bool)Value;
                    }
                    private object get_103_ProgressRing_Maximum(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Maximum;
                    }
                    /// <summary>
                    /// Value must be a boxed double. A boxed int 100 fails the unboxing even though
                    /// 100 fits in a double, so convert first, for example (object)100.0.
                    /// </summary>
                    private void set_103_ProgressRing_Maximum(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Maximum = (double)Value;
                    }
                    private object get_104_ProgressRing_Minimum(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Minimum;
                    }
                    /// <summary>
                    /// Minimum and Maximum are written independently; this method makes no check
                    /// that Minimum stays at or below Maximum.
                    /// </summary>
                    private void set_104_ProgressRing_Minimum(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Minimum = (double)Value;
                    }
                    /// <summary>
                    /// TemplateSettings is read only; 105 pairs with no setter in this file.
                    /// </summary>
                    private object get_105_ProgressRing_TemplateSettings(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).TemplateSettings;
                    }
                    private object get_106_ProgressRing_Value(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Value;
                    }
                    /// <summary>
                    /// As with Minimum and Maximum, a boxed float or int fails the unboxing; only a
                    /// boxed double is accepted.
                    /// </summary>
                    private void set_106_ProgressRing_Value(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.ProgressRing)instance).Value = (double)Value;
                    }
                    private object get_107_TreeViewItem_CollapsedGlyph(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeViewItem)instance).CollapsedGlyph;
                    }
                    /// <summary>
                    /// The glyph is a string, so null is accepted by the cast and a char boxed as
                    /// object throws InvalidCastException.
                    /// </summary>
                    private void set_107_TreeViewItem_CollapsedGlyph(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.TreeViewItem)instance).CollapsedGlyph = (string)Value;
                    }
                    private object get_108_TreeViewItem_ExpandedGlyph(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeViewItem)instance).ExpandedGlyph;
                    }
                    private void set_108_TreeViewItem_ExpandedGlyph(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.TreeViewItem)instance).ExpandedGlyph = (string)Value;
                    }
                    private object get_109_TreeViewItem_GlyphBrush(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeViewItem)instance).GlyphBrush;
                    }
                    /// <summary>
                    /// This is a reference cast to Brush, so any Brush subclass or null is
                    /// accepted; a color value is not a Brush and throws.
                    /// </summary>
                    private void set_109_TreeViewItem_GlyphBrush(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.TreeViewItem)instance).GlyphBrush = (global::Microsoft.UI.Xaml.Media.Brush)Value;
                    }
                    private object get_110_TreeViewItem_GlyphOpacity(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeViewItem)instance).GlyphOpacity;
                    }
                    /// <summary>
                    /// Value must be a boxed double; this method does not clamp GlyphOpacity to any
                    /// range.
                    /// </summary>
                    private void set_110_TreeViewItem_GlyphOpacity(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.TreeViewItem)instance).GlyphOpacity = (double)Value;
                    }
                    private object get_111_TreeViewItem_GlyphSize(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeViewItem)instance).GlyphSize;
                    }
                    /// <summary>
                    /// The same double unboxing applies to GlyphSize; a boxed int 12 throws
                    /// InvalidCastException.
                    /// </summary>
                    private void set_111_TreeViewItem_GlyphSize(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.TreeViewItem)instance).GlyphSize = (double)Value;
                    }
                    private object get_112_TreeViewItem_HasUnrealizedChildren(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeViewItem)instance).HasUnrealizedChildren;
                    }
                    /// <summary>
                    /// The TreeViewItem member for 112 is separate from the NavigationViewItem one
                    /// for 82 and the TreeViewNode one for 135, even though all three share the
                    /// name.
                    /// </summary>
                    private void set_112_TreeViewItem_HasUnrealizedChildren(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.TreeViewItem)instance).HasUnrealizedChildren = (bool)Value;
                    }
                    private object get_113_TreeViewItem_IsExpanded(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeViewItem)instance).IsExpanded;
                    }
                    private void set_113_TreeViewItem_IsExpanded(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.TreeViewItem)instance).IsExpanded = (bool)Value;
                    }
                    private object get_114_TreeViewItem_ItemsSource(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeViewItem)instance).ItemsSource;
                    }
                    /// <summary>
                    /// ItemsSource is assigned without a cast because the property is typed object,
                    /// so any collection or null is accepted here.
                    /// </summary>
                    private void set_114_TreeViewItem_ItemsSource(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.TreeViewItem)instance).ItemsSource = Value;
                    }
                    /// <summary>
                    /// TreeViewItemTemplateSettings is read only; no setter is paired with 115 in
                    /// this file.
                    /// </summary>
                    private object get_115_TreeViewItem_TreeViewItemTemplateSettings(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeViewItem)instance).TreeViewItemTemplateSettings;
                    }
                    /// <summary>
                    /// Content is cast to string rather than object, so a UIElement or a boxed
                    /// number throws InvalidCastException; null is accepted.
                    /// </summary>
                    private void set_116_UserControlPrimaryButton_Content(object instance, object Value)
                    {
                        ((global::unzip.userControl.UserControlPrimaryButton)instance).Content = (string)Value;
                    }
                    /// <summary>
                    /// Reads mainframe from a SimpleWindow; the MainWindow member of the same name
                    /// is reached through 91 instead.
                    /// </summary>
                    private object get_117_SimpleWindow_mainframe(object instance)
                    {
                        return ((global::unzip.SimpleWindow)instance).mainframe;
                    }
                    /// <summary>
                    /// The setter for 118, far from its getter near the top. A DataTemplate or null
                    /// is accepted; any other object throws InvalidCastException.
                    /// </summary>
                    private void set_118_ExplorerItemTemplateSelector_FolderTemplate(object instance, object Value)
                    {
                        ((global::unzip.Model.ExplorerItemTemplateSelector)instance).FolderTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
                    }
                    /// <summary>
                    /// This is the setter for 119, matched to get_119 by number.
                    /// </summary>
                    private void set_119_ExplorerItemTemplateSelector_FileTemplate(object instance, object Value)
                    {
                        ((global::unzip.Model.ExplorerItemTemplateSelector)instance).FileTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
                    }
                    /// <summary>
                    /// The instance must be a uoneTreeviewItem; the bool is boxed on return.
                    /// </summary>
                    private object get_120_uoneTreeviewItem_HasChildren(object instance)
                    {
                        return ((global::unzip.View.uoneTreeviewItem)instance).HasChildren;
                    }
                    /// <summary>
                    /// As with every bool setter here, null throws NullReferenceException during
                    /// unboxing.
                    /// </summary>
                    private void set_120_uoneTreeviewItem_HasChildren(object instance, object Value)
                    {
                        ((global::unzip.View.uoneTreeviewItem)instance).HasChildren = (bool)Value;
                    }
                    /// <summary>
                    /// This is the TreeView-level ItemsSource, distinct from the per-item
                    /// ItemsSource under 114.
                    /// </summary>
                    private object get_121_TreeView_ItemsSource(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).ItemsSource;
                    }
                    /// <summary>
                    /// The value is assigned without a cast because the property is typed object.
                    /// </summary>
                    private void set_121_TreeView_ItemsSource(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).ItemsSource = Value;
                    }
                    private object get_122_TreeView_CanDragItems(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).CanDragItems;
                    }
                    /// <summary>
                    /// CanDragItems takes a boxed bool only.
                    /// </summary>
                    private void set_122_TreeView_CanDragItems(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).CanDragItems = (bool)Value;
                    }
                    private object get_123_TreeView_SelectionMode(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).SelectionMode;
                    }
                    /// <summary>
                    /// The value is unboxed to TreeViewSelectionMode; a string holding a mode name
                    /// is not parsed and throws InvalidCastException.
                    /// </summary>
                    private void set_123_TreeView_SelectionMode(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).SelectionMode = (global::Microsoft.UI.Xaml.Controls.TreeViewSelectionMode)Value;
                    }
                    private object get_124_TreeView_ItemTemplateSelector(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).ItemTemplateSelector;
                    }
                    /// <summary>
                    /// The reference cast accepts any DataTemplateSelector or subclass, and also
                    /// accepts null.
                    /// </summary>
                    private void set_124_TreeView_ItemTemplateSelector(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).ItemTemplateSelector = (global::Microsoft.UI.Xaml.Controls.DataTemplateSelector)Value;
                    }
                    private object get_125_TreeView_CanReorderItems(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).CanReorderItems;
                    }
                    /// <summary>
                    /// CanReorderItems takes a boxed bool, with the same null and int failures as
                    /// the other bool setters.
                    /// </summary>
                    private void set_125_TreeView_CanReorderItems(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).CanReorderItems = (bool)Value;
                    }
                    private object get_126_TreeView_ItemContainerStyle(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).ItemContainerStyle;
                    }
                    /// <summary>
                    /// A Style or null is accepted; any other object throws InvalidCastException.
                    /// </summary>
                    private void set_126_TreeView_ItemContainerStyle(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).ItemContainerStyle = (global::Microsoft.UI.Xaml.Style)Value;
                    }
                    private object get_127_TreeView_ItemContainerStyleSelector(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).ItemContainerStyleSelector;
                    }
                    /// <summary>
                    /// The value must be a StyleSelector or null.
                    /// </summary>
                    private void set_127_TreeView_ItemContainerStyleSelector(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).ItemContainerStyleSelector = (global::Microsoft.UI.Xaml.Controls.StyleSelector)Value;
                    }
                    private object get_128_TreeView_ItemContainerTransitions(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).ItemContainerTransitions;
                    }
                    /// <summary>
                    /// The value must be a TransitionCollection or null; a single transition object
                    /// is not wrapped in a collection and throws InvalidCastException.
                    /// </summary>
                    private void set_128_TreeView_ItemContainerTransitions(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).ItemContainerTransitions = (global::Microsoft.UI.Xaml.Media.Animation.TransitionCollection)Value;
                    }
                    private object get_129_TreeView_ItemTemplate(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).ItemTemplate;
                    }
                    /// <summary>
                    /// A DataTemplate or null is accepted, the same cast used by the 118 and 119
                    /// setters.
                    /// </summary>
                    private void set_129_TreeView_ItemTemplate(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).ItemTemplate = (global::Microsoft.UI.Xaml.DataTemplate)Value;
                    }
                    /// <summary>
                    /// RootNodes is returned without a cast, and no setter is paired with 130 in
                    /// this file, so roots are changed through the returned collection.
                    /// </summary>
                    private object get_130_TreeView_RootNodes(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).RootNodes;
                    }
                    /// <summary>
                    /// The node's Children collection is returned as is; 131 has no setter in this
                    /// file.
                    /// </summary>
                    private object get_131_TreeViewNode_Children(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).Children;
                    }
                    private object get_132_TreeViewNode_Content(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).Content;
                    }
                    /// <summary>
                    /// The (object) cast is an identity conversion, so any value, including null or
                    /// a boxed number, is stored unchanged.
                    /// </summary>
                    private void set_132_TreeViewNode_Content(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).Content = (object)Value;
                    }
                    /// <summary>
                    /// Depth is read only; it is returned as a boxed value, and no setter is paired
                    /// with 133.
                    /// </summary>
                    private object get_133_TreeViewNode_Depth(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).Depth;
                    }
                    /// <summary>
                    /// HasChildren is read only here, while HasUnrealizedChildren under 135 has
                    /// both a getter and a setter.
                    /// </summary>
                    private object get_134_TreeViewNode_HasChildren(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).HasChildren;
                    }
                    private object get_135_TreeViewNode_HasUnrealizedChildren(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).HasUnrealizedChildren;
                    }
                    private void set_135_TreeViewNode_HasUnrealizedChildren(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).HasUnrealizedChildren = (bool)Value;
                    }
                    private object get_136_TreeViewNode_IsExpanded(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).IsExpanded;
                    }
                    private void set_136_TreeViewNode_IsExpanded(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).IsExpanded = (bool)Value;
                    }
                    /// <summary>
                    /// Parent is returned as is; for a node with no parent the result is whatever
                    /// the property yields, with no substitution.
                    /// </summary>
                    private object get_137_TreeViewNode_Parent(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeViewNode)instance).Parent;
                    }
                    private object get_138_TreeView_SelectedItem(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).SelectedItem;
                    }
                    /// <summary>
                    /// The (object) cast accepts any value, as with TreeViewNode.Content.
                    /// </summary>
                    private void set_138_TreeView_SelectedItem(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).SelectedItem = (object)Value;
                    }
                    /// <summary>
                    /// The SelectedItems collection is returned under an IList&lt;object&gt; cast,
                    /// which throws InvalidCastException if the runtime collection lacks that
                    /// interface.
                    /// </summary>
                    private object get_139_TreeView_SelectedItems(object instance)
                    {
                        return (IList<object>)((global::Microsoft.UI.Xaml.Controls.TreeView) instance).SelectedItems;
                    }
                    private object get_140_TreeView_SelectedNode(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).SelectedNode;
                    }
                    /// <summary>
                    /// The value must be a TreeViewNode or null; passing the node's Content instead
                    /// throws InvalidCastException.
                    /// </summary>
                    private void set_140_TreeView_SelectedNode(object instance, object Value)
                    {
                        ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).SelectedNode = (global::Microsoft.UI.Xaml.Controls.TreeViewNode)Value;
                    }
                    /// <summary>
                    /// SelectedNodes is returned without a cast, unlike SelectedItems under 139.
                    /// </summary>
                    private object get_141_TreeView_SelectedNodes(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Controls.TreeView)instance).SelectedNodes;
                    }
                    /// <summary>
                    /// The instance must be a boxed Thickness. Unboxing copies the struct, and Left
                    /// is read from that copy and returned boxed as double.
                    /// </summary>
                    private object get_142_Thickness_Left(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Thickness)instance).Left;
                    }
                    private void set_142_Thickness_Left(object instance, object Value)
                    {
                        global::Microsoft.UI.Xaml.Thickness obj = (global::Microsoft.UI.Xaml.Thickness)instance;
                        obj.Left = (double)Value;
                    }
                    /// <summary>
                    /// The same unbox-and-read as Left, here for the Top edge.
                    /// </summary>
                    private object get_143_Thickness_Top(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Thickness)instance).Top;
                    }
                    private void set_143_Thickness_Top(object instance, object Value)
                    {
                        global::Microsoft.UI.Xaml.Thickness obj = (global::Microsoft.UI.Xaml.Thickness)instance;
                        obj.Top = (double)Value;
                    }
                    /// <summary>
                    /// The Right edge is read from the unboxed copy of the struct.
                    /// </summary>
                    private object get_144_Thickness_Right(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Thickness)instance).Right;
                    }
                    private void set_144_Thickness_Right(object instance, object Value)
                    {
                        global::Microsoft.UI.Xaml.Thickness obj = (global::Microsoft.UI.Xaml.Thickness)instance;
                        obj.Right = (double)Value;
                    }
                    /// <summary>
                    /// The Bottom edge is read the same way as the other three edges.
                    /// </summary>
                    private object get_145_Thickness_Bottom(object instance)
                    {
                        return ((global::Microsoft.UI.Xaml.Thickness)instance).Bottom;
                    }
                    private void set_145_Thickness_Bottom(object instance, object Value)
                    {
                        global::Microsoft.UI.Xaml.Thickness obj = (global::Microsoft.UI.Xaml.Thickness)instance;
                        obj.Bottom = (double)Value;
                    }
                    /// <summary>
                    /// The ToolBoxItem members from 146 to 149 are all strings: each getter returns
                    /// the value and each setter casts with (string), so null is accepted.
                    /// </summary>
                    private object get_146_ToolBoxItem_AppName(object instance)
                    {
                        return ((global::unzip.userControl.ToolBoxItem)instance).AppName;
                    }
                    private void set_146_ToolBoxItem_AppName(object instance, object Value)
                    {
                        ((global::unzip.userControl.ToolBoxItem)instance).AppName = (string)Value;
                    }
                    private object get_147_ToolBoxItem_AppDesc(object instance)
                    {
                        return ((global::unzip.userControl.ToolBoxItem)instance).AppDesc;
                    }
                    private void set_147_ToolBoxItem_AppDesc(object instance, object Value)
                    {
                        ((global::unzip.userControl.ToolBoxItem)instance).AppDesc = (string)Value;
                    }
                    private object get_148_ToolBoxItem_AppLinkText(object instance)
                    {
                        return ((global::unzip.userControl.ToolBoxItem)instance).AppLinkText;
                    }
                    private void set_148_ToolBoxItem_AppLinkText(object instance, object Value)
                    {
                        ((global::unzip.userControl.ToolBoxItem)instance).AppLinkText = (string)Value;
                    }
                    private object get_149_ToolBoxItem_AppIcon(object instance)
                    {
                        return ((global::unzip.userControl.ToolBoxItem)instance).AppIcon;
                    }
                    /// <summary>
                    /// AppIcon is typed string, so an ImageSource or Uri object throws
                    /// InvalidCastException; only the string form is accepted.
                    /// </summary>
                    private void set_149_ToolBoxItem_AppIcon(object instance, object Value)
                    {
                        ((global::unzip.userControl.ToolBoxItem)instance).AppIcon = (string)Value;
                    }
                    /// <summary>
                    /// The cast is to ToolBoxItem_Unpackaged, not ToolBoxItem, so a ToolBoxItem
                    /// passed here throws InvalidCastException unless one type derives from the
                    /// other.
                    /// </summary>
                    private object get_150_ToolBoxItem_Unpackaged_AppName(object instance)
                    {
                        return ((global::unzip.userControl.ToolBoxItem_Unpackaged)instance).AppName;
                    }
                    private void set_150_ToolBoxItem_Unpackaged_AppName(object instance, object Value)
                    {
                        ((global::unzip.userControl.ToolBoxItem_Unpackaged)instance).AppName = (string)Value;
                    }
                    private object get_151_ToolBoxItem_Unpackaged_AppDesc(object instance)
                    {
                        return ((global::unzip.userControl.ToolBoxItem_Unpackaged)instance).AppDesc;
                    }
                    private void set_151_ToolBoxItem_Unpackaged_AppDesc(object instance, object Value)
                    {
                        ((global::unzip.userControl.ToolBoxItem_Unpackaged)instance).AppDesc = (string)Value;
                    }
                    private object get_152_ToolBoxItem_Unpackaged_AppLinkText(object instance)
                    {
                        return ((global::unzip.userControl.ToolBoxItem_Unpackaged)instance).AppLinkText;
                    }
                    private void set_152_ToolBoxItem_Unpackaged_AppLinkText(object instance, object Value)
                    {
                        ((global::unzip.userControl.ToolBoxItem_Unpackaged)instance).AppLinkText = (string)Value;
                    }
                    private object get_153_ToolBoxItem_Unpackaged_AppIcon(object instance)
                    {
                        return ((global::unzip.userControl.ToolBoxItem_Unpackaged)instance).AppIcon;
                    }
                    /// <summary>
                    /// This setter mirrors set_149 but targets ToolBoxItem_Unpackaged.
                    /// </summary>
                    private void set_153_ToolBoxItem_Unpackaged_AppIcon(object instance, object Value)
                    {
                        ((global::unzip.userControl.ToolBoxItem_Unpackaged)instance).AppIcon = (string)Value;
                    }
                    /// <summary>
                    /// containerWindow is returned typed as object; callers cast it to the window
                    /// type they expect.
                    /// </summary>
                    private object get_154_UserControlFileExtsSettings_containerWindow(object instance)
                    {
                        return ((global::unzip.userControl.UserControlFileExtsSettings)instance).containerWindow;
                    }
                    /// <summary>
                    /// Value is assigned without a cast, which compiles only if containerWindow is
                    /// typed object. Any object, including null, is stored.
                    /// </summary>
                    private void set_154_UserControlFileExtsSettings_containerWindow(object instance, object Value)
                    {
                        ((global::unzip.userControl.UserControlFileExtsSettings)instance).containerWindow = Value;
                    }
                    /// <summary>
                    /// Response is read only; no setter is paired with 155 in this file.
                    /// </summary>
                    private object get_155_CompressAddFileReplace_Response(object instance)
                    {
                        return ((global::unzip.CompressAddFileReplace)instance).Response;
                    }
                    private object get_156_CompressOptionDialog_CompressOptionDialogResult(object instance)
                    {
                        return ((global::unzip.CompressOptionDialog)instance).CompressOptionDialogResult;
                    }
                    /// <summary>
                    /// The value must be a CompressOptionDialogResult, or null if that type is a
                    /// class; any other object throws InvalidCastException.
                    /// </summary>
                    private void set_156_CompressOptionDialog_CompressOptionDialogResult(object instance, object Value)
                    {
                        ((global::unzip.CompressOptionDialog)instance).CompressOptionDialogResult = (global::unzip.CompressOptionDialogResult)Value;
                    }
                    /// <summary>
                    /// The dialog's Response is returned boxed as object, with no setter paired
                    /// under 157.
                    /// </summary>
                    private object get_157_FeedbackAddressDialog_Response(object instance)
                    {
                        return ((global::unzip.View.FeedbackAddressDialog)instance).Response;
                    }
                    private object get_158_FeedbackDialog_Result(object instance)
                    {
                        return ((global::unzip.FeedbackDialog)instance).Result;
                    }
                    /// <summary>
                    /// FeedbackDialog and FeedbackPage both cast to FeedbackDialogResult, so a
                    /// result read through 158 can be written through 159 without conversion.
                    /// </summary>
                    private void set_158_FeedbackDialog_Result(object instance, object Value)
                    {
                        ((global::unzip.FeedbackDialog)instance).Result = (global::unzip.FeedbackDialogResult)Value;
                    }
                    private object get_159_FeedbackPage_Result(object instance)
                    {
                        return ((global::unzip.FeedbackPage)instance).Result;
                    }
                    private void set_159_FeedbackPage_Result(object instance, object Value)
                    {
                        ((global::unzip.FeedbackPage)instance).Result = (global::unzip.FeedbackDialogResult)Value;
                    }
                    /// <summary>
                    /// Window is read only; 160 pairs with no setter in this file.
                    /// </summary>
                    private object get_160_FileExtsSettingsWindow_Window(object instance)
                    {
                        return ((global::unzip.View.FileExtsSettingsWindow)instance).Window;
                    }
                    /// <summary>
                    /// Result is read only for OverrideOrRenameDialog.
                    /// </summary>
                    private object get_161_OverrideOrRenameDialog_Result(object instance)
                    {
                        return ((global::unzip.OverrideOrRenameDialog)instance).Result;
                    }
                    private object get_162_PasswordDialog_PasswordDialogResult(object instance)
                    {
                        return ((global::unzip.PasswordDialog)instance).PasswordDialogResult;
                    }
                    /// <summary>
                    /// The value must be a PasswordDialogResult; a different dialog's result type
                    /// throws InvalidCastException.
                    /// </summary>
                    private void set_162_PasswordDialog_PasswordDialogResult(object instance, object Value)
                    {
                        ((global::unzip.PasswordDialog)instance).PasswordDialogResult = (global::unzip.PasswordDialogResult)Value;
                    }
                    private object get_163_PasswordDialog_BgWidth(object instance)
                    {
                        return ((global::unzip.PasswordDialog)instance).BgWidth;
                    }
                    /// <summary>
                    /// BgWidth takes a boxed double only; a boxed int width such as 400 throws
                    /// InvalidCastException.
                    /// </summary>
                    private void set_163_PasswordDialog_BgWidth(object instance, object Value)
                    {
                        ((global::unzip.PasswordDialog)instance).BgWidth = (double)Value;
                    }
                    private object get_164_PasswordDialog_BgHeight(object instance)
                    {
                        return ((global::unzip.PasswordDialog)instance).BgHeight;
                    }
                    /// <summary>
                    /// BgHeight follows the same double rule as BgWidth; the two are written by
                    /// separate calls.
                    /// </summary>
                    private void set_164_PasswordDialog_BgHeight(object instance, object Value)
                    {
                        ((global::unzip.PasswordDialog)instance).BgHeight = (double)Value;
                    }
                    /// <summary>
                    /// Result is read only for RateDialog; no setter is paired with 165.
                    /// </summary>
                    private object get_165_RateDialog_Result(object instance)
                    {
                        return ((global::unzip.RateDialog)instance).Result;
                    }
                    /// <summary>
                    /// The Response getters from 166 to 171 each cast to a different page type, so
                    /// every one accepts only its own page; a UnCompressPageNoVirus passed to the
                    /// 166 getter throws InvalidCastException.
                    /// </summary>
                    private object get_166_UnCompressComplete_Response(object instance)
                    {
                        return ((global::unzip.UnCompressComplete)instance).Response;
                    }
                    private object get_167_UnCompressPageCompleteDownload_Response(object instance)
                    {
                        return ((global::unzip.UnCompressPageCompleteDownload)instance).Response;
                    }
                    private object get_168_UnCompressPageDangerousFile_Response(object instance)
                    {
                        return ((global::unzip.UnCompressPageDangerousFile)instance).Response;
                    }
                    /// <summary>
                    /// Each Download variant is a separate type from its base page, for example 169
                    /// against 168, so the two getters are not interchangeable.
                    /// </summary>
                    private object get_169_UnCompressPageDangerousFileDownload_Response(object instance)
                    {
                        return ((global::unzip.UnCompressPageDangerousFileDownload)instance).Response;
                    }
                    private object get_170_UnCompressPageNoVirus_Response(object instance)
                    {
                        return ((global::unzip.UnCompressPageNoVirus)instance).Response;
                    }
                    /// <summary>
                    /// This getter is numbered 171, the highest in this file.
                    /// </summary>
                    private object get_171_UnCompressPageNoVirusDownload_Response(object instance)
                    {
                        return ((global::unzip.UnCompressPageNoVirusDownload)instance).Response;
                    }
    }
}
