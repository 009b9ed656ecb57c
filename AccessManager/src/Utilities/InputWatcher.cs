/*
 * Hooks itself into the application's message loop on construction and turns raw mouse-move,
 * left-button and key messages into WinForms events, raised before the target window sees them.
 * Other messages pass through untouched.
 */
using System.Windows.Forms;
using Blue.Private.Win32Imports;

namespace ZALVETIA.Utilities
{
	/// <summary>
	/// Watches the mouse and keyboard input of the whole program, whichever window it goes to, and
	/// raises an event for each move, click and key.
	/// </summary>
	public class InputWatcher : IMessageFilter
	{
		public event MouseEventHandler MouseActivity;
		public event KeyEventHandler KeyDown;
		public event KeyPressEventHandler KeyPress;
		public event KeyEventHandler KeyUp;

		public InputWatcher()
		{
			Application.AddMessageFilter(this);
		}

		public bool PreFilterMessage(ref Message m)
		{
			int lParam = (int)m.LParam.ToInt64();
			switch (m.Msg)
			{
				case Win32.WindowMessage.MouseMove:
				case Win32.WindowMessage.LeftButtonDown:
				case Win32.WindowMessage.LeftButtonUp:
					if (MouseActivity != null)
					{
						// Buttons come from the live Control.MouseButtons state, not from the
						// message, and x and y are the low and high words of lParam.
						MouseActivity(this, new MouseEventArgs(Control.MouseButtons, 0, Win32.Bit.LowWord(lParam), Win32.Bit.HighWord(lParam), 0));
					}
					break;
				case Win32.WindowMessage.KeyDown:
					if (KeyDown != null)
					{
						// Control.ModifierKeys adds the Shift, Ctrl and Alt state at filtering
						// time.
						KeyDown(this, new KeyEventArgs((Keys)m.WParam.ToInt64() | Control.ModifierKeys));
					}
					break;
				case Win32.WindowMessage.Char:
					if (KeyPress != null)
					{
						KeyPress(this, new KeyPressEventArgs((char)m.WParam.ToInt64()));
					}
					break;
				case Win32.WindowMessage.KeyUp:
					if (KeyUp != null)
					{
						KeyUp(this, new KeyEventArgs((Keys)m.WParam.ToInt64() | Control.ModifierKeys));
					}
					break;
			}
			// Returning false lets every message go on to its window, so watching never swallows
			// input.
			return false;
		}
	}
}
