/*
 * Shows a modal OK/Cancel message box whose text and caption are both table entry 5168, then
 * writes 1 for OK or 2 for anything else into the caller's ref int.
 */
using System.Windows.Forms;
using System.Runtime.CompilerServices;
namespace VWChecker
{
    public static class ManagedClass
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static void ShowValue(ref int value)
        {
            if (ShowConfirmDialog(GetResourceString(5168), GetResourceString(5168), MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                value = 1;
            }
            else
            {
                // Cancel lands here, and so does closing the box with Esc or its close button,
                // because both give DialogResult.Cancel.
                value = 2;
            }
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static object GetResourceString(int id)
        {
            return Resources2.StringTable.zP7twD3JEn(id);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowConfirmDialog(object text, object caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show((string)text, (string)caption, buttons);
        }
    }
}
