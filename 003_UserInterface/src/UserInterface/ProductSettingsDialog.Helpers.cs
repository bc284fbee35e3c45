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
        /// <summary>
        /// Every helper here is marked NoInlining, so each call shows up as its own frame in stack
        /// traces. Each one casts its object arguments, so a wrong type throws InvalidCastException
        /// at the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CurrentAssembly()
        {
            return Assembly.GetExecutingAssembly();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAssemblyLocation(object o)
        {
            return ((Assembly)o).Location;
        }

        /// <summary>
        /// Returns a DirectoryInfo rather than a string, or null when the path is a root.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParentDirectory(object o)
        {
            return Directory.GetParent((string)o);
        }

        /// <summary>
        /// Uses ToString on any argument and treats null as empty, unlike ConcatStrings, which
        /// throws on non-string arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatObjects(object o, object s)
        {
            return string.Concat(o, s);
        }

        /// <summary>
        /// Returns null for a root path or a null input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDirectoryOfPath(object o)
        {
            return Path.GetDirectoryName((string)o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSpecialFolderPath(Environment.SpecialFolder o)
        {
            return Environment.GetFolderPath(o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStrings(object o, object s)
        {
            return (string)o + (string)s;
        }

        /// <summary>
        /// With t false, an existing destination file makes File.Copy throw IOException instead of
        /// overwriting it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CopyFile(object o, object s, bool t)
        {
            File.Copy((string)o, (string)s, t);
        }

        /// <summary>
        /// Blocks until the user closes the box and returns the button that was pressed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageWithCaption(object o, object s)
        {
            return MessageBox.Show((string)o, (string)s);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object o)
        {
            return MessageBox.Show((string)o);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object o)
        {
            ((IDisposable)o).Dispose();
        }

        /// <summary>
        /// A static method cannot use base, so it goes through the private instance method below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object o, bool s)
        {
            ((ProductSettingsDialog)o).DisposeFormBase(s);
        }

        /// <summary>
        /// base.Dispose is a non-virtual call, so any Dispose override in this class is skipped and
        /// Form's own cleanup runs directly.
        /// </summary>
        private void DisposeFormBase(bool s)
        {
            base.Dispose(s);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle o)
        {
            return Type.GetTypeFromHandle(o);
        }

        /// <summary>
        /// Each suspend must be matched by a resume, because suspensions nest and layout stays held
        /// until the count returns to zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object o)
        {
            ((Control)o).SuspendLayout();
        }

        /// <summary>
        /// Between BeginInit and EndInit, a control can accept settings such as minimum and maximum
        /// in any order. EndInit must always follow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginInitialize(object o)
        {
            ((ISupportInitialize)o).BeginInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControl(object o)
        {
            ((Control)o).SuspendLayout();
        }

        /// <summary>
        /// SuspendControl, GetFormControls, ResumeFormLayout and PerformFormLayout do the same work
        /// as their counterparts here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabAlignment(object o, TabAlignment s)
        {
            ((TabControl)o).Alignment = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object o)
        {
            return ((Control)o).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControl(object o, object s)
        {
            ((Control.ControlCollection)o).Add((Control)s);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDock(object o, DockStyle s)
        {
            ((Control)o).Dock = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFont(object o, object s)
        {
            ((Control)o).Font = (Font)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHotTrack(object o, bool s)
        {
            ((TabControl)o).HotTrack = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImeMode(object o, ImeMode s)
        {
            ((Control)o).ImeMode = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMultiline(object o, bool s)
        {
            ((TabControl)o).Multiline = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object o, object s)
        {
            ((Control)o).Name = (string)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSelectedIndex(object o, int s)
        {
            ((TabControl)o).SelectedIndex = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSize(object o, Size s)
        {
            ((Control)o).Size = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTabIndex(object o, int s)
        {
            ((Control)o).TabIndex = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageLocation(object o, Point s)
        {
            ((TabPage)o).Location = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPadding(object o, Padding s)
        {
            ((Control)o).Padding = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageTabIndex(object o, int s)
        {
            ((TabPage)o).TabIndex = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPageUseVisualStyleBackColor(object o, bool s)
        {
            ((TabPage)o).UseVisualStyleBackColor = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGroupBoxTabStop(object o, bool s)
        {
            ((GroupBox)o).TabStop = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object o, bool s)
        {
            ((Control)o).AutoSize = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRadioButtonTabStop(object o, bool s)
        {
            ((RadioButton)o).TabStop = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonVisualStyleBackColor(object o, bool s)
        {
            ((ButtonBase)o).UseVisualStyleBackColor = s;
        }

        /// <summary>
        /// A negative increment throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIncrement(object o, decimal s)
        {
            ((NumericUpDown)o).Increment = s;
        }

        /// <summary>
        /// A maximum below the current minimum pulls the minimum down to it, and the value is
        /// clamped into the new range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetNumericMaximum(object o, decimal s)
        {
            ((NumericUpDown)o).Maximum = s;
        }

        /// <summary>
        /// Replaces any tooltip text set earlier for that control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolTipText(object o, object s, object t)
        {
            ((ToolTip)o).SetToolTip((Control)s, (string)t);
        }

        /// <summary>
        /// A negative large change throws ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLargeChange(object o, int s)
        {
            ((TrackBar)o).LargeChange = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRightToLeft(object o, RightToLeft s)
        {
            ((Control)o).RightToLeft = s;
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
        internal static void SetCursor(object o, object s)
        {
            ((Control)o).Cursor = (Cursor)s;
        }

        /// <summary>
        /// A minimum above the current maximum raises the maximum to match. Outside
        /// BeginInit/EndInit, set the minimum before the maximum.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTrackBarMinimum(object o, int s)
        {
            ((TrackBar)o).Minimum = s;
        }

        /// <summary>
        /// Each call adds one more subscription, so registering the same handler twice makes it run
        /// twice. The same holds for every Add handler helper below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddValueChangedHandler(object o, object s)
        {
            ((TrackBar)o).ValueChanged += (EventHandler)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTrackBarMaximum(object o, int s)
        {
            ((TrackBar)o).Maximum = s;
        }

        /// <summary>
        /// Returns null when no resource has that name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object o, object s)
        {
            return ((ResourceManager)o).GetObject((string)s);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureSizeMode(object o, PictureBoxSizeMode s)
        {
            ((PictureBox)o).SizeMode = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTabIndex(object o, int s)
        {
            ((PictureBox)o).TabIndex = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTabStop(object o, bool s)
        {
            ((PictureBox)o).TabStop = s;
        }

        /// <summary>
        /// A transparent back color throws ArgumentException on controls that do not support it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color TransparentColor()
        {
            return Color.Transparent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckedChangedHandler(object o, object s)
        {
            ((CheckBox)o).CheckedChanged += (EventHandler)s;
        }

        /// <summary>
        /// Throws InvalidOperationException when the named resource exists but is not a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(object o, object s)
        {
            return ((ResourceManager)o).GetString((string)s);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object o, object s)
        {
            ((Control)o).Click += (EventHandler)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDropDownStyle(object o, ComboBoxStyle s)
        {
            ((ComboBox)o).DropDownStyle = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormattingEnabled(object o, bool s)
        {
            ((ListControl)o).FormattingEnabled = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetComboItems(object o)
        {
            return ((ComboBox)o).Items;
        }

        /// <summary>
        /// Array covariance lets a string array pass the object[] cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddComboItems(object o, object s)
        {
            ((ComboBox.ObjectCollection)o).AddRange((object[])s);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddCheckStateChangedHandler(object o, object s)
        {
            ((CheckBox)o).CheckStateChanged += (EventHandler)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color WhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLabelBorderStyle(object o, BorderStyle s)
        {
            ((Label)o).BorderStyle = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddBackColorChangedHandler(object o, object s)
        {
            ((Control)o).BackColorChanged += (EventHandler)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultResource()
        {
            return UserInterface.Properties.Resources.ResourceManager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object o, object s)
        {
            ((ButtonBase)o).Image = (Image)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color ActiveCaptionColor()
        {
            return SystemColors.ActiveCaption;
        }

        /// <summary>
        /// When this form is shown modally, clicking the button sets the form's DialogResult and
        /// closes it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonDialogResult(object o, DialogResult s)
        {
            ((Button)o).DialogResult = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkLabelTabStop(object o, bool s)
        {
            ((LinkLabel)o).TabStop = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClickedHandler(object o, object s)
        {
            ((LinkLabel)o).LinkClicked += (LinkLabelLinkClickedEventHandler)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object o, AutoScaleMode s)
        {
            ((ContainerControl)o).AutoScaleMode = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object o, Size s)
        {
            ((Form)o).ClientSize = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFormControls(object o)
        {
            return ((Control)o).Controls;
        }

        /// <summary>
        /// The caption help button appears only when MaximizeBox and MinimizeBox are both false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHelpButton(object o, bool s)
        {
            ((Form)o).HelpButton = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIcon(object o, object s)
        {
            ((Form)o).Icon = (Icon)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object o, bool s)
        {
            ((Form)o).MaximizeBox = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMinimizeBox(object o, bool s)
        {
            ((Form)o).MinimizeBox = s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object o, object s)
        {
            ((Control)o).Name = (string)s;
        }

        /// <summary>
        /// A handler can set Cancel to true to stop the help cursor mode from starting.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddHelpButtonClickedHandler(object o, object s)
        {
            ((Form)o).HelpButtonClicked += (CancelEventHandler)s;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object o, object s)
        {
            ((Form)o).Load += (EventHandler)s;
        }

        /// <summary>
        /// Passing false keeps pending layout until an explicit PerformLayout, so the two are
        /// called together in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object o, bool s)
        {
            ((Control)o).ResumeLayout(s);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object o)
        {
            ((Control)o).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndInitialize(object o)
        {
            ((ISupportInitialize)o).EndInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeFormLayout(object o, bool s)
        {
            ((Control)o).ResumeLayout(s);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformFormLayout(object o)
        {
            ((Control)o).PerformLayout();
        }
    }
}
