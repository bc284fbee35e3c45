/*
 * Wraps single Windows Forms, file-system, resource and reflection calls in static methods of the
 * dialog class. Most parameters are typed as object and cast back inside, so each call throws
 * InvalidCastException when handed the wrong kind of object. Every method except the private
 * DisposeFormBase is marked NoInlining, so the JIT keeps it as a separate call frame instead of
 * folding it into its caller. The control helpers cover the steps a form layout routine takes:
 * suspend layout, call BeginInit on ISupportInitialize components, set properties and event
 * handlers, then call EndInit and ResumeLayout or PerformLayout. Several pairs have identical
 * bodies, such as SuspendControlLayout and SuspendControl, GetControls and GetFormControls, and
 * SetControlName and SetFormName, so either member of a pair behaves the same.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

using System.Runtime.CompilerServices;

namespace UserInterface
{
    public partial class ProductSettingsDialog : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CurrentAssembly()
        {
            // Returns the assembly that holds this code, boxed as object, so GetAssemblyLocation
            // can read its file path from it.
            return Assembly.GetExecutingAssembly();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAssemblyLocation(object assembly)
        {
            // Location is the full path of the loaded file, e.g. C:\App\UserInterface.dll;
            // anything other than an Assembly fails the cast.
            return ((Assembly)assembly).Location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentDirectory(object path)
        {
            // Returns a DirectoryInfo rather than a string, and the path it holds is in its
            // FullName; e.g. C:\App\UserInterface.dll gives the DirectoryInfo for C:\App, while a
            // root such as C:\ gives null.
            return Directory.GetParent((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object first, object second)
        {
            // string.Concat(object, object) accepts any types and treats null as an empty string,
            // so ("a", 5) yields "a5" without any cast.
            return string.Concat(first, second);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDirectoryOfPath(object path)
        {
            // Unlike GetParentDirectory this returns a string, e.g. C:\App for
            // C:\App\UserInterface.dll, and null for a root path or a null input.
            return Path.GetDirectoryName((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSpecialFolderPath(Environment.SpecialFolder folder)
        {
            // The returned folder path has no trailing separator, so joining a file name onto it
            // with ConcatStrings needs an explicit separator.
            return Environment.GetFolderPath(folder);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object first, object second)
        {
            // Both arguments must be strings or null, so a number passed here throws
            // InvalidCastException where ConcatObjects would accept it; a null argument counts as
            // empty.
            return (string)first + (string)second;
        }

        /// <summary>
        /// With overwrite false, an existing destination file makes File.Copy throw IOException instead of
        /// overwriting it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyFile(object source, object destination, bool overwrite)
        {
            // A missing source file raises FileNotFoundException and a missing destination folder
            // raises DirectoryNotFoundException; neither is caught here, so both reach the caller.
            File.Copy((string)source, (string)destination, overwrite);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageWithCaption(object text, object caption)
        {
            // Shows a modal box with only an OK button, so the result is OK once the user closes
            // it.
            return MessageBox.Show((string)text, (string)caption);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text)
        {
            // Same as ShowMessageWithCaption but with an empty title bar.
            return MessageBox.Show((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// The static entry point forwards to an instance method because base.Dispose can only be
        /// reached from inside an instance of this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object dialog, bool disposing)
        {
            ((ProductSettingsDialog)dialog).DisposeFormBase(disposing);
        }

        private void DisposeFormBase(bool disposing)
        {
            // The base call is non-virtual and goes straight to the Form implementation, so any
            // Dispose(bool) override in this class is skipped rather than re-entered.
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            // Converts the runtime handle produced by a typeof expression into its Type object.
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Layout stays suspended until a matching ResumeControlLayout or ResumeFormLayout on the
        /// same control; suspend calls nest, so each one needs its own resume.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Only components that implement ISupportInitialize can be passed, such as NumericUpDown,
        /// TrackBar and PictureBox, and each call must be closed by EndInitialize on the same
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitialize(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// Identical to SuspendControlLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControl(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Setting Left or Right also forces Multiline to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabAlignment(object tabControl, TabAlignment value)
        {
            ((TabControl)tabControl).Alignment = value;
        }

        /// <summary>
        /// Returns the live child collection, so controls added to it through AddControl appear
        /// under this parent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// A control that already has another parent is moved here, and the order of adding sets
        /// the z-order that docked controls are laid out by.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        /// <summary>
        /// Fill docking takes the space left over after edge-docked siblings, so the outcome
        /// depends on the order in which children were added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object control, DockStyle value)
        {
            ((Control)control).Dock = value;
        }

        /// <summary>
        /// A null font makes the control fall back to its parent's font.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object control, object value)
        {
            ((Control)control).Font = (Font)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotTrack(object tabControl, bool value)
        {
            ((TabControl)tabControl).HotTrack = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImeMode(object control, ImeMode value)
        {
            ((Control)control).ImeMode = value;
        }

        /// <summary>
        /// With false, tabs that do not fit show scroll arrows instead of wrapping onto extra rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiline(object tabControl, bool value)
        {
            ((TabControl)tabControl).Multiline = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// Values below -1 throw ArgumentOutOfRangeException, and -1 means that no page is
        /// selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedIndex(object tabControl, int value)
        {
            ((TabControl)tabControl).SelectedIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageLocation(object page, Point value)
        {
            ((TabPage)page).Location = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPadding(object control, Padding value)
        {
            ((Control)control).Padding = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageTabIndex(object page, int value)
        {
            ((TabPage)page).TabIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageUseVisualStyleBackColor(object page, bool value)
        {
            ((TabPage)page).UseVisualStyleBackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupBoxTabStop(object groupBox, bool value)
        {
            ((GroupBox)groupBox).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioButtonTabStop(object radioButton, bool value)
        {
            ((RadioButton)radioButton).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// A negative increment makes NumericUpDown throw ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIncrement(object upDown, decimal value)
        {
            ((NumericUpDown)upDown).Increment = value;
        }

        /// <summary>
        /// If the new maximum is below the current Minimum, Minimum is lowered to match and Value
        /// is clamped into the range, so set the limits before the value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumericMaximum(object upDown, decimal value)
        {
            ((NumericUpDown)upDown).Maximum = value;
        }

        /// <summary>
        /// Calling this again for the same control replaces its tip text rather than adding a
        /// second tip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipText(object toolTip, object control, object text)
        {
            ((ToolTip)toolTip).SetToolTip((Control)control, (string)text);
        }

        /// <summary>
        /// A negative value throws ArgumentOutOfRangeException; this step is used for Page Up, Page
        /// Down and clicks beside the thumb.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLargeChange(object trackBar, int value)
        {
            ((TrackBar)trackBar).LargeChange = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRightToLeft(object control, RightToLeft value)
        {
            ((Control)control).RightToLeft = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color WhiteSmokeColor()
        {
            return Color.WhiteSmoke;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object HandCursor()
        {
            return Cursors.Hand;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCursor(object control, object value)
        {
            ((Control)control).Cursor = (Cursor)value;
        }

        /// <summary>
        /// If the new minimum exceeds Maximum, Maximum is raised to match; e.g. a minimum of 10
        /// against a maximum of 5 leaves both at 10.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTrackBarMinimum(object trackBar, int value)
        {
            ((TrackBar)trackBar).Minimum = value;
        }

        /// <summary>
        /// Each call adds another subscription, so registering the same handler twice runs it twice
        /// per change; a null handler leaves the event unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddValueChangedHandler(object trackBar, object handler)
        {
            ((TrackBar)trackBar).ValueChanged += (EventHandler)handler;
        }

        /// <summary>
        /// Lowering Maximum below Minimum drops Minimum to the same value, and the current Value is
        /// pulled into the new range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTrackBarMaximum(object trackBar, int value)
        {
            ((TrackBar)trackBar).Maximum = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resourceManager, object name)
        {
            // Returns null when no resource has that name, so a later cast to Image or Icon yields
            // null rather than throwing.
            return ((ResourceManager)resourceManager).GetObject((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureSizeMode(object pictureBox, PictureBoxSizeMode value)
        {
            ((PictureBox)pictureBox).SizeMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTabIndex(object pictureBox, int value)
        {
            ((PictureBox)pictureBox).TabIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTabStop(object pictureBox, bool value)
        {
            ((PictureBox)pictureBox).TabStop = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color TransparentColor()
        {
            return Color.Transparent;
        }

        /// <summary>
        /// CheckedChanged fires only when the Checked flag flips between true and false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckedChangedHandler(object checkBox, object handler)
        {
            ((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(object resourceManager, object name)
        {
            // Returns null for an unknown name and throws InvalidOperationException when the named
            // resource is not a string.
            return ((ResourceManager)resourceManager).GetString((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        /// <summary>
        /// DropDownList lets the user pick only listed items and prevents typing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownStyle(object comboBox, ComboBoxStyle value)
        {
            ((ComboBox)comboBox).DropDownStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object listControl, bool value)
        {
            ((ListControl)listControl).FormattingEnabled = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        /// <summary>
        /// The argument must cast to object[]; a string[] also passes through array covariance,
        /// while a List&lt;object&gt; throws InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object items, object newItems)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])newItems);
        }

        /// <summary>
        /// CheckStateChanged also fires on moves into or out of Indeterminate, which CheckedChanged
        /// misses because Checked stays true; a box wired to both gets both events when it goes
        /// from Unchecked to Checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckStateChangedHandler(object checkBox, object handler)
        {
            ((CheckBox)checkBox).CheckStateChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color WhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelBorderStyle(object label, BorderStyle value)
        {
            ((Label)label).BorderStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBackColorChangedHandler(object control, object handler)
        {
            ((Control)control).BackColorChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultResource()
        {
            // Returns the project's generated resource manager, which GetResourceObject and
            // GetResourceString take as their first argument.
            return UserInterface.Properties.Resources.ResourceManager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object button, object value)
        {
            ((ButtonBase)button).Image = (Image)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ActiveCaptionColor()
        {
            return SystemColors.ActiveCaption;
        }

        /// <summary>
        /// On a form shown with ShowDialog, clicking a button whose DialogResult is not None sets
        /// the form's result to that value and closes the form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object button, DialogResult value)
        {
            ((Button)button).DialogResult = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkLabelTabStop(object linkLabel, bool value)
        {
            ((LinkLabel)linkLabel).TabStop = value;
        }

        /// <summary>
        /// The handler must be a LinkLabelLinkClickedEventHandler; a plain EventHandler fails the
        /// cast, because delegate types do not convert to each other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClickedHandler(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        /// <summary>
        /// Form derives from ContainerControl, so a form can be passed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, AutoScaleMode value)
        {
            ((ContainerControl)container).AutoScaleMode = value;
        }

        /// <summary>
        /// Sets only the inner area; the outer Size grows by the border and title bar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// The title-bar help button shows only when MaximizeBox and MinimizeBox are both false, so
        /// its effect depends on SetMaximizeBox and SetMinimizeBox.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHelpButton(object form, bool value)
        {
            ((Form)form).HelpButton = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIcon(object form, object value)
        {
            ((Form)form).Icon = (Icon)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimizeBox(object form, bool value)
        {
            ((Form)form).MinimizeBox = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// A handler that sets Cancel to true stops the default help-cursor mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddHelpButtonClickedHandler(object form, object handler)
        {
            ((Form)form).HelpButtonClicked += (CancelEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// Passing false leaves pending layout undone until PerformControlLayout runs, which is the
        /// usual pairing after setting many properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Must follow a BeginInitialize on the same component, and it ends that component's
        /// initialization phase.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// Same body as ResumeControlLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Forces an immediate layout pass, applying the docking and sizes that were set while
        /// layout was suspended.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformFormLayout(object control)
        {
            ((Control)control).PerformLayout();
        }
    }
}
