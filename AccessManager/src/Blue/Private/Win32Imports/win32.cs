using System;
using System.Runtime.InteropServices;

namespace Blue.Private.Win32Imports
{
	/*
	 * http://windowssdk.msdn.microsoft.com
		 */

	public class Win32
	{
		//
		// The GetAsyncKeyState function determines whether a key is up or down at the time the function is called, and whether the key was pressed after a previous call to GetAsyncKeyState.
		// http://windowssdk.msdn.microsoft.com/en-us/library/ms646293.aspx
		//
		[System.Runtime.InteropServices.DllImport("user32.dll", ExactSpelling=true, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
		public static extern short GetAsyncKeyState(
			int vKey	// virtual-key code (see Virtual-Key Codes). For more information, see Remarks.
			);

		//
		// The GetDesktopWindow function returns the handle of the Windows desktop window. The desktop window covers the entire screen. The desktop window is the area on top of which other windows are painted.
		// http://windowssdk.msdn.microsoft.com/en-us/library/ms633504.aspx
		//
		[System.Runtime.InteropServices.DllImport("user32.dll", ExactSpelling=true, CharSet=System.Runtime.InteropServices.CharSet.Auto)]
		public static extern IntPtr GetDesktopWindow(
			);

		/// <summary>
		/// Virtual-Key Codes
		/// http://windowssdk.msdn.microsoft.com/en-us/library/ms645540.aspx
		/// </summary>
		public class VirtualKey
		{
			/// <summary>
			/// SHIFT key
			/// </summary>
			public const int ShiftKey = 0x10;
			/// <summary>
			/// CTRL key
			/// </summary>
			public const int ControlKey = 0x11;
			/// <summary>
			/// ALT key
			/// </summary>
			public const int AltKey = 0x12;
			/// <summary>
			/// ESC key
			/// </summary>
			public const int EscapeKey = 0x1B;

			/// <summary>
			/// Sample of GetAsyncKeyState method usage.
			/// `bool ctrlUp = VirtualKey.IsKeyUp( VirtualKey.ControlKey );`
			/// </summary>
			public static bool IsKeyUp( int vKey )
			{
				// Bit 0x8000 of the result is set while the key is held down, so a zero bit means
				// the key is up. The low bit, which reports a press since the previous call, is
				// ignored here. Any other key, or a call from a thread whose desktop lacks input
				// focus, reads as up when the call returns zero.
				return ( 0 == ( Win32.GetAsyncKeyState( vKey ) & 0x8000 ) );
			}
		}

		/// <summary>
		///  Window messages
		/// http://windowssdk.msdn.microsoft.com/en-us/library/ms632590.aspx
		/// </summary>
		public class WindowMessage
		{
			/// <summary>
			/// Posted to a window when the cursor moves. If the mouse is not captured, the message is posted to the window that contains the cursor. Otherwise, the message is posted to the window that has captured the mouse.
			/// </summary>
			public const int MouseMove = 0x0200;
			/// <summary>
			/// Posted to a window when the cursor moves.
			/// NOTE: seems like doesn't work. Differently from MSDN documentation on the present
			/// </summary>
			public const int NcMouseMove = 0x0A0;
			/// <summary>
			/// Posted when the user presses the left mouse button while the cursor is within the nonclient area of a window. This message is posted to the window that contains the cursor.
			/// </summary>
			public const int NcLeftButtonDown = 0x0A1;
			/// <summary>
			/// Posted when the user releases the left mouse button while the cursor is within the nonclient area of a window. This message is posted to the window that contains the cursor.
			/// </summary>
			public const int NcRightButtonDown = 0x0A2;
			/// <summary>
			/// Posted when the user double-clicks the left mouse button while the cursor is within the nonclient area of a window. This message is posted to the window that contains the cursor.
			/// </summary>
			public const int NcMiddleButtonDown = 0x0A3;
			/// <summary>
			/// Posted when the user presses the left mouse button while the cursor is within the client area of a window.
			/// </summary>
			public const int LeftButtonDown = 0x0201;
			/// <summary>
			/// Posted when the user releases the left mouse button while the cursor is within the client area of a window.
			/// </summary>
			public const int LeftButtonUp = 0x0202;
			/// <summary>
			/// Notifies a window that the user pressed a key that translates to a WM_CHAR message.
			/// </summary>
			public const int KeyDown = 0x0100;
			/// <summary>
			/// Posted to the window with the keyboard focus when a key is released.
			/// </summary>
			public const int KeyUp = 0x0101;
			/// <summary>
			/// Posted when a key press has been translated into a character.
			/// </summary>
			public const int Char = 0x0102;
		}

		/// <summary>
		/// Ht constants
		/// http://windowssdk.msdn.microsoft.com/en-us/library/ms645618.aspx
		/// </summary>
		public class HitTest
		{
			/// <summary>
			/// On the screen background or on a dividing line between windows (same as NoWhere, except that the DefWindowProc function produces a system beep to indicate an error).
			/// </summary>
			public const int Error = -2;
			/// <summary>
			/// In a window currently covered by another window in the same thread (the message will be sent to underlying windows in the same thread until one of them returns a code that is not Transparent).
			/// </summary>
			public const int Transparent = -1;
			/// <summary>
			/// On the screen background or on a dividing line between windows.
			/// </summary>
			public const int NoWhere = 0;
			/// <summary>
			/// In the client area.
			/// </summary>
			public const int Client = 1;
			/// <summary>
			/// In a title bar.
			/// </summary>
			public const int Caption = 2;
			/// <summary>
			/// In a window menu or in a Close button in a child window.
			/// </summary>
			public const int SysMenu = 3;
			/// <summary>
			/// In a size box (same as Size).
			/// </summary>
			public const int GrowBox = 4;
			/// <summary>
			/// In a size box (same as GrowBox).
			/// </summary>
			public const int Size = 4;
			/// <summary>
			/// In a menu.
			/// </summary>
			public const int Menu = 5;
			/// <summary>
			/// In a horizontal scroll bar.
			/// </summary>
			public const int HScroll = 6;
			/// <summary>
			/// In the vertical scroll bar.
			/// </summary>
			public const int VScroll = 7;
			/// <summary>
			/// In a Minimize button.
			/// </summary>
			public const int MinButton = 8;
			/// <summary>
			/// In a Maximize button (same as ZoomButton).
			/// </summary>
			public const int MaxButton = 9;
			/// <summary>
			/// In the left border of a sizable window.
			/// </summary>
			public const int Left = 10;
			/// <summary>
			/// In the right border of a sizable window.
			/// </summary>
			public const int Right = 11;
			/// <summary>
			/// In the upper-horizontal border of a window.
			/// </summary>
			public const int Top = 12;
			/// <summary>
			/// In the upper-left corner of a window border.
			/// </summary>
			public const int TopLeft = 13;
			/// <summary>
			/// In the upper-right corner of a window border.
			/// </summary>
			public const int TopRight = 14;
			/// <summary>
			/// In the lower-horizontal border of a window.
			/// </summary>
			public const int Bottom = 15;
			/// <summary>
			/// In the lower-left corner of a border of a window.
			/// </summary>
			public const int BottomLeft = 16;
			/// <summary>
			/// In the lower-right corner of a border of a window.
			/// </summary>
			public const int BottomRight = 17;
			/// <summary>
			/// In the border of a window that does not have a sizing border.
			/// </summary>
			public const int Border = 18;
			/// <summary>
			/// In a Minimize button (same as MinButton).
			/// </summary>
			public const int ReduceButton = 8;
			/// <summary>
			/// In a Maximize button (same as MaxButton).
			/// </summary>
			public const int ZoomButton = 9;
			/// <summary>
			/// In the left border of a sizable window (same as Left).
			/// </summary>
			public const int LeftEdge = 10;
			/// <summary>
			/// In the lower-right corner of a border of a window (same as BottomRight).
			/// </summary>
			public const int BottomRightEdge = 17;
			/// <summary>
			/// In a Minimize button (same as ReduceButton).
			/// </summary>
			public const int Reduce = 8;
			/// <summary>
			/// In a Close button.
			/// </summary>
			public const int Close = 20;
			/// <summary>
			/// In a Help button.
			/// </summary>
			public const int Help = 21;
		}

		/// <summary>
		/// Helper class for extract bits from number
		/// </summary>
		public class Bit
		{
			/// <summary>
			/// Extract high word from number
			/// </summary>
			public static int HighWord( int m )
			{
				// Shifting right by 16 moves the high word down, and masking with 0xffff drops any
				// sign bits the shift carried in. The result is always in 0..65535. For example,
				// 0x00050003 gives 5, and a negative input such as -1 gives 65535 rather than -1.
				return ( ( m >> 16 ) & 0xffff );
			}

			/// <summary>
			/// Extract low word from number
			/// </summary>
			public static int LowWord( int m )
			{
				// Masking keeps only the low 16 bits as an unsigned value in 0..65535. For
				// example, 0x00050003 gives 3, and 0xFFFF8000 as an int gives 32768, not -32768.
				// Signed coordinates packed into a message parameter would need a cast to short to
				// recover the sign.
				return ( m & 0xffff );
			}
		}
	}
}
