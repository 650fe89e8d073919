/*
 * Extension helpers that dispose WinForms controls held in a control collection.
 */
using System.Windows.Forms;

namespace eDocument.Designer
{
	internal static class Disposer
	{
		public static void ClearAndDispose(this Control.ControlCollection controls)
		{
			// Walks backwards because disposing a child removes it from its parent's collection,
			// shifting later indices.
			for (int i = controls.Count - 1; i >= 0; i--)
			{
				controls[i].Dispose();
			}
		}

		public static void RemoveAndDispose(this Control.ControlCollection controls, Control control)
		{ 
			control.Dispose();
		}

		public static void RemoveAtAndDispose(this Control.ControlCollection controls, int index)
		{
			Control control = controls[index];
			control.Dispose();
		}
	}
}
