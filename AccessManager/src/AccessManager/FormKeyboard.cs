using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using TD.SandBar;

namespace ZALVETIA.AccessManager
{
	///<summary>
	///	A form that provides a small virtual keyboard, with the upper screen used as a holding and review area.
	///</summary>
	public partial class FormKeyboard : System.Windows.Forms.Form
	{
		internal string	TypedText;
		private Button buttonDigit0;
		private Button buttonDigit1;
		private Button buttonDigit2;
		private Button buttonDigit3;
		private Button buttonDigit4;
		private Button buttonDigit5;
		private Button buttonDigit6;
		private Button buttonDigit7;
		private Button buttonDigit8;
		private Button buttonDigit9;
		private Button buttonA;
		private Button buttonClear;
		private Button buttonCopy;
		private Button buttonQuote;
		private Button buttonB;
		private Button buttonBackslash;
		private Button buttonC;
		private Button buttonCapsLock;
		private Button buttonComma;
		private Button buttonBackspace;
		private Button buttonD;
		private Button buttonMinus;
		private Button buttonE;
		private Button buttonEquals;
		private Button buttonF;
		private Button buttonPeriod;
		private Button buttonG;
		private Button buttonH;
		private Button buttonHash;
		private Button buttonI;
		private Button buttonJ;
		private Button buttonK;
		private Button buttonL;
		private Button buttonM;
		private Button buttonN;
		private Button buttonO;
		private Button buttonP;
		private Button buttonQ;
		private Button buttonBacktick;
		private Button buttonR;
		private Button buttonS;
		private Button buttonSemicolon;
		private Button buttonShift;
		private Button buttonCancel;
		private Button buttonSlash;
		private Button buttonSpace;
		private Button buttonCloseBracket;
		private Button buttonOpenBracket;
		private Button buttonT;
		private Button buttonOk;
		private Button buttonU;
		private Button buttonV;
		private Button buttonW;
		private Button buttonX;
		private Button buttonY;
		private Button buttonZ;

		internal ButtonItem OptionsMenuItem;
		internal ButtonItem ToolbarMenuItem;
		private TD.SandBar.ToolBar toolBar;
		private ButtonItem buttonItem_caps;
		private ButtonItem buttonItem_shift;
		private ButtonItem buttonItem_help;
		private Button buttonClose;
		private Label label_count;
		private CheckBox checkbox_show;
		private Label label_display;
		internal ButtonItem ToggleWindowItem;
		private CheckBox checkbox_OnTop;
		private ZALVETIA.Utilities.AppMessenger oStandardLibrary;
		private System.ComponentModel.Container components = null;

		///<summary>
		///	Class constructor.
		///</summary>
		public FormKeyboard()
		{
			oStandardLibrary= new ZALVETIA.Utilities.AppMessenger("Access Manager");

			// TypedText starts empty rather than null, because the handlers append to it and read
			// its Length.
			TypedText= "";
			InitializeComponent();
		}

		///<summary>
		///	Clean up any resources being used.
		///</summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		///<summary>
		///	Handles the event where the form is closed.
		///
		///	Remember the checkbox settings for next time.
		///</summary>
		private void onFormClosedEvent(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The options are saved on closing so that the load handler can restore them next
			// time; both default to true when nothing has been saved yet.
			AccessManagerCore.SettingsStore.SetValue("Keyboard", "CharactersVisible", checkbox_show.Checked);
			AccessManagerCore.SettingsStore.SetValue("Keyboard", "WindowOnTop", checkbox_OnTop.Checked);
			this.Owner.Visible= true;
		}

		///<summary>
		///	Handles the event where a key is pressed whilst the form is active.
		///
		///	Alt+F4 and Enter submit the form.
		///	Esc cancels the form.
		///	F1 brings up the help file.
		///</summary>
		private void onFormKeyDownEvent(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Every key press, like every keyboard button, counts as activity and is recorded in
			// LastActivity.
			AccessManagerCore.LastActivity= DateTime.Now;
			// Alt+F4 is taken here as a submit, so closing by keyboard gives OK rather than the
			// default close result.
			if ((e.Alt && e.KeyCode == Keys.F4) || e.KeyCode == Keys.Enter)
			{
				e.Handled= true;
				onSubmit(sender, e);
			}
			if (e.KeyCode == Keys.Escape)
			{
				e.Handled= true;
				onButtonCancelClick(sender, e);
			}
			if (e.KeyCode == Keys.F1)
			{
				e.Handled= true;
				onHelp(sender, e);
			}
		}
		
		///<summary>
		///	Handles the event where the form is opened.
		///
		///	Applies the toolbar theme from the configuration settings if any.
		///
		///	Get the checkbox values from last time.
		///</summary>
		private void onFormLoadEvent(object sender, System.EventArgs e)
		{
			// Any theme name not listed here leaves the toolbar with its default renderer.
			switch (AccessManagerCore.ThemeName)
			{
				case "Office 2002":
					toolBar.Renderer= new Office2002Renderer();
					break;

				case "Whidbey":
					toolBar.Renderer= new WhidbeyRenderer();
					break;

				case "Media Player":
					toolBar.Renderer= new ZALVETIA.Utilities.MediaPlayerRenderer();
					break;
			}

			checkbox_show.Checked= AccessManagerCore.SettingsStore.GetValue("Keyboard", "CharactersVisible", true);
			checkbox_OnTop.Checked= AccessManagerCore.SettingsStore.GetValue("Keyboard", "WindowOnTop", true);
			Cursor dragCursor;
			// The drag cursor is read from a file beside the executable, and the Cursor
			// constructor throws if that file cannot be opened.
			dragCursor= new Cursor(System.Windows.Forms.Application.StartupPath + "\\DragDrop.cur");
			label_display.Cursor= dragCursor;
			label_display.Disposed+= delegate { dragCursor.Dispose(); };

			// Both key states live in the Tag as the strings "On" and "Off", and every shift, caps
			// and key handler calls Tag.ToString(), so these tags must be set here before any key
			// can be pressed.
			buttonCapsLock.Tag= "Off";
			buttonShift.Tag= "Off";
		}

		///<summary>
		///	Handles the event where the help button is pressed.
		///
		///	Displays the help window.
		///</summary>
		private void onHelp(object sender, System.EventArgs e)
		{
			AccessManagerCore.OpenHelp(this, "Page20.html");
		}

		///<summary>
		///	Handles the event, where the minimise button from the toolbar is pressed.
		///
		///	Toggles the visibility of the application this dialog is over.
		///</summary>
		private void onButtonMinimiseClick(object sender, System.EventArgs e)
		{
			// The toolbar item's own caption records the state: resource 2220 means the owner is
			// shown, and 2230 means it is hidden.
			if (ToggleWindowItem.Text == AccessManagerCore.LookupResource("2220"))
			{
				this.Owner.Visible= false;
				ToggleWindowItem.Text= AccessManagerCore.LookupResource("2230");
			}
			else
			{
				this.Owner.Visible= true;
				// The dialog is activated again after the owner reappears, so that it stays in
				// front of it.
				this.Activate();
				ToggleWindowItem.Text= AccessManagerCore.LookupResource("2220");
			}
		}
		
		///<summary>
		///	Handles the event where the OK button is pressed.
		///
		///	Sets the dialog result and closes this dialog.
		///</summary>
		private void onSubmit(object sender, System.EventArgs e)
		{
			// Setting DialogResult before Close lets the caller read OK once the dialog has
			// closed.
			this.DialogResult= DialogResult.OK;
			this.Close();
		}

		///<summary>
		///	Handles the event where the show password checkbox status is changed.
		///</summary>
		private void onCheckboxChangedEvent(object sender, System.EventArgs e)
		{
			if (checkbox_show.Checked)
			{
				// Showing the characters copies the whole hidden text back into the display.
				label_display.Text= TypedText;
			}
			else
			{
				// With no typed text the display is left as it is; otherwise it shows one mask per
				// character, for example a length of 3 gives "•••".
				if (TypedText.Length > 0)
				{
					label_display.Text= "".PadRight(TypedText.Length, '•');
				}
			}
		}
		
		///<summary>
		///	Handles the event where a dragged object is dragged into this form.
		///
		///	Sets the drag drop effect to be copy.
		///</summary>
		private void onDragEnterEvent(object sender, System.Windows.Forms.DragEventArgs e)
		{
			e.Effect= DragDropEffects.Copy;
		}
		
		///<summary>
		///	Handles the event where the user presses a mouse button within this form.
		///
		///	Provides the drag operation on the label that holds the current input string.
		///</summary>
		private void onDragableMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// The drag carries TypedText rather than the display text, so the real characters
				// are dragged even when they are masked.
				label_display.DoDragDrop(TypedText, DragDropEffects.Copy);
			}
		}

		#region Handlers - Keyboard button pressed

		private void buttonBacktick_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonBacktick.Text);
		}

		private void buttonDigit1_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonDigit1.Text);
		}

		private void buttonDigit2_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonDigit2.Text);
		}

		private void buttonDigit3_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonDigit3.Text);
		}

		private void buttonDigit4_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonDigit4.Text);
		}

		private void buttonDigit5_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonDigit5.Text);
		}

		private void buttonDigit6_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonDigit6.Text);
		}

		private void buttonDigit7_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonDigit7.Text.Replace("&&", "&"));
		}

		private void buttonDigit8_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonDigit8.Text);
		}

		private void buttonDigit9_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonDigit9.Text);
		}

		private void buttonDigit0_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonDigit0.Text);
		}

		private void buttonMinus_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonMinus.Text);
		}

		private void buttonEquals_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonEquals.Text);
		}

		private void buttonQ_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonQ.Text);
		}

		private void buttonW_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonW.Text);
		}

		private void buttonE_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonE.Text);
		}

		private void buttonR_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonR.Text);
		}

		private void buttonT_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonT.Text);
		}

		private void buttonY_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonY.Text);
		}

		private void buttonU_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonU.Text);
		}

		private void buttonI_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonI.Text);
		}

		private void buttonO_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonO.Text);
		}

		private void buttonP_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonP.Text);
		}

		private void buttonOpenBracket_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonOpenBracket.Text);
		}

		private void buttonCloseBracket_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonCloseBracket.Text);
		}

		private void buttonA_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonA.Text);
		}

		private void buttonS_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonS.Text);
		}

		private void buttonD_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonD.Text);
		}

		private void buttonF_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonF.Text);
		}

		private void buttonG_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonG.Text);
		}

		private void buttonH_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonH.Text);
		}

		private void buttonJ_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonJ.Text);
		}

		private void buttonK_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonK.Text);
		}

		private void buttonL_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonL.Text);
		}

		private void buttonSemicolon_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonSemicolon.Text);
		}

		private void buttonQuote_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonQuote.Text);
		}

		private void buttonHash_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonHash.Text);
		}

		private void buttonBackslash_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonBackslash.Text);
		}

		private void buttonZ_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonZ.Text);
		}

		private void buttonX_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonX.Text);
		}

		private void buttonC_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonC.Text);
		}

		private void buttonV_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonV.Text);
		}

		private void buttonB_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonB.Text);
		}

		private void buttonN_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonN.Text);
		}

		private void buttonM_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonM.Text);
		}

		private void buttonComma_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonComma.Text);
		}

		private void buttonPeriod_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonPeriod.Text);
		}

		private void buttonSlash_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonSlash.Text);
		}

		private void buttonSpace_Click(object sender, System.EventArgs e)
		{
			onButtonClick(buttonSpace.Text);
		}

		#endregion
		
		///<summary>
		///	Clears the input string and the dependant visual components.
		///</summary>
		private void onButtonClearClick(object sender, System.EventArgs e)
		{
			TypedText= "";
			label_display.Text= "";
			label_count.Text= "0" + AccessManagerCore.LookupResource("2210");
			try
			{
				// Clearing also empties the clipboard, so earlier copied text does not stay behind
				// after a clear.
				System.Windows.Forms.Clipboard.SetDataObject("");
			}
			catch (System.Runtime.InteropServices.ExternalException)
			{
				oStandardLibrary.ShowLinkMessage(AccessManagerCore.LookupResource("0010"));
			}
			catch (Exception ex)
			{
				oStandardLibrary.ShowError(ex);
			}
		}

		///<summary>
		///	Handles the event where the copy button is clicked.
		///
		///	Copies the current input string to the clipboard, so it can be pasted where ever needed.
		///</summary>
		private void onButtonCopyClick(object sender, System.EventArgs e)
		{
			try
			{
				// This copies TypedText rather than the display text, so the real characters are
				// copied even when they are masked.
				System.Windows.Forms.Clipboard.SetDataObject(TypedText);
			}
			catch (System.Runtime.InteropServices.ExternalException)
			{
				oStandardLibrary.ShowLinkMessage(AccessManagerCore.LookupResource("0010"));
			}
			catch (Exception ex)
			{
				oStandardLibrary.ShowError(ex);
			}
		}

		///<summary>
		///	Handles the event where the cancel button is clicked.
		///
		///	Closes this dialog and closes with cancel as the result.
		///</summary>
		private void onButtonCancelClick(object sender, System.EventArgs e)
		{
			this.DialogResult= DialogResult.Cancel;
			this.Close();
		}

		///<summary>
		///	Removes the last character from the input string and releases a pending shift.
		///</summary>
		private void onButtonBackspaceClick(object sender, System.EventArgs e)
		{
			if (label_display.Text.Length > 0)
			{
				label_display.Text= label_display.Text.Substring(0, label_display.Text.Length - 1);
				// The hidden text is cut to the new display length, which keeps the two in step
				// because the display holds either the same text or one mask character per typed
				// character.
				TypedText= TypedText.Substring(0, label_display.Text.Length);
			}
			label_count.Text= TypedText.Length.ToString() + AccessManagerCore.LookupResource("2210");
			// Shift applies to one key only, so after a backspace it is released and the captions
			// go back to lower case.
			if (buttonShift.Tag.ToString() == "On")
			{
				unshiftKeys();
				buttonShift.Tag= "Off";
				buttonShift.BackColor= SystemColors.ControlLightLight;
			}
		}

		///<summary>
		///	Button click handler that appends the text of the pressed key to the input string.
		///
		///	The display shows the text itself or a mask character, the count is updated,
		///	and a pending shift is released.
		///</summary>
		private void onButtonClick(string text)
		{
			AccessManagerCore.LastActivity= DateTime.Now;
			// The space bar's caption is the word "Space", so it is turned into a single space
			// character before being added.
			if (text == "Space")
			{
				text= " ";
			}
			// The real text is always kept in TypedText, while the display gets either the same
			// text or a mask character, so it never shows more than the count.
			TypedText+= text;
			if (checkbox_show.Checked)
			{
				label_display.Text+= text;
			}
			else
			{
				label_display.Text= label_display.Text + "•";
			}
			// The count is the number followed by a resource suffix, so 5 typed characters give
			// "5" and then the text of resource 2210.
			label_count.Text= TypedText.Length.ToString() + AccessManagerCore.LookupResource("2210");
			// A held shift is released after one character, but caps lock stays on, because
			// unshiftKeys is reached here only when shift is on.
			if (buttonShift.Tag.ToString() == "On")
			{
				unshiftKeys();
				buttonShift.Tag= "Off";
				buttonShift.BackColor= SystemColors.ControlLightLight;
			}
		}

		#region Handlers - Special key provision

		private void onButtonShiftClick(object sender, System.EventArgs e)
		{
			// With caps lock on, the captions are already shifted, so the held state moves from
			// caps lock to shift without redrawing the captions; the next key then releases it.
			if (buttonCapsLock.Tag.ToString() == "On")
			{
				buttonCapsLock.Tag= "Off";
				buttonCapsLock.BackColor= SystemColors.ControlLightLight;
				buttonShift.Tag= "On";
				buttonShift.BackColor= Color.LightSteelBlue;
				return;
			}

			// The first press shows the shifted captions and holds shift for one key.
			if (buttonShift.Tag.ToString() == "Off")
			{
				shiftKeys();
				buttonShift.Tag= "On";
				buttonShift.BackColor= Color.LightSteelBlue;
				return;
			}

			// A second press of shift restores the plain captions and releases both keys.
			unshiftKeys();
		}
		
		private void onButtonCapsClick(object sender, System.EventArgs e)
		{
			// With shift held, the captions are already shifted, so the held state moves from
			// shift to caps lock and stays until caps lock is pressed again.
			if (buttonShift.Tag.ToString() == "On")
			{
				buttonShift.Tag= "Off";
				buttonShift.BackColor= SystemColors.ControlLightLight;
				buttonCapsLock.Tag= "On";
				buttonCapsLock.BackColor= Color.LightSteelBlue;
				return;
			}

			if (buttonCapsLock.Tag.ToString() == "Off")
			{
				shiftKeys();
				buttonCapsLock.Tag= "On";
				buttonCapsLock.BackColor= Color.LightSteelBlue;
				return;
			}

			// Pressing caps lock while it is on restores the plain captions and releases both
			// keys.
			unshiftKeys();
		}

		///<summary>
		///	Restores the unshifted key captions and releases both the shift and the caps lock keys.
		///</summary>
		private void unshiftKeys()
		{
			buttonBacktick.Text= "`";
			buttonDigit1.Text= "1";
			buttonDigit2.Text= "2";
			buttonDigit3.Text= "3";
			buttonDigit4.Text= "4";
			buttonDigit5.Text= "5";
			buttonDigit6.Text= "6";
			buttonDigit7.Text= "7";
			buttonDigit8.Text= "8";
			buttonDigit9.Text= "9";
			buttonDigit0.Text= "0";
			buttonMinus.Text= "-";
			buttonEquals.Text= "=";
			buttonQ.Text= "q";
			buttonW.Text= "w";
			buttonE.Text= "e";
			buttonR.Text= "r";
			buttonT.Text= "t";
			buttonY.Text= "y";
			buttonU.Text= "u";
			buttonI.Text= "i";
			buttonO.Text= "o";
			buttonP.Text= "p";
			buttonOpenBracket.Text= "[";
			buttonCloseBracket.Text= "]";
			buttonA.Text= "a";
			buttonS.Text= "s";
			buttonD.Text= "d";
			buttonF.Text= "f";
			buttonG.Text= "g";
			buttonH.Text= "h";
			buttonJ.Text= "j";
			buttonK.Text= "k";
			buttonL.Text= "l";
			buttonSemicolon.Text= ";";
			buttonQuote.Text= "'";
			buttonHash.Text= "#";
			buttonBackslash.Text= "\\";
			buttonZ.Text= "z";
			buttonX.Text= "x";
			buttonC.Text= "c";
			buttonV.Text= "v";
			buttonB.Text= "b";
			buttonN.Text= "n";
			buttonM.Text= "m";
			buttonComma.Text= ",";
			buttonPeriod.Text= ".";
			buttonSlash.Text= "/";
			buttonCapsLock.Tag= "Off";
			buttonCapsLock.BackColor= SystemColors.ControlLightLight;
			buttonShift.Tag= "Off";
			buttonShift.BackColor= SystemColors.ControlLightLight;
		}

		///<summary>
		///	Implementation of the shift key that shifts symbols and uppercases letters.
		///</summary>
		private void shiftKeys()
		{
			buttonBacktick.Text= "¬";
			buttonDigit1.Text= "!";
			buttonDigit2.Text= "\"";
			buttonDigit3.Text= "£";
			buttonDigit4.Text= "$";
			buttonDigit5.Text= "%";
			buttonDigit6.Text= "^";
			buttonDigit7.Text= "&&";
			buttonDigit8.Text= "*";
			buttonDigit9.Text= "(";
			buttonDigit0.Text= ")";
			buttonMinus.Text= "_";
			buttonEquals.Text= "+";
			buttonQ.Text= "Q";
			buttonW.Text= "W";
			buttonE.Text= "E";
			buttonR.Text= "R";
			buttonT.Text= "T";
			buttonY.Text= "Y";
			buttonU.Text= "U";
			buttonI.Text= "I";
			buttonO.Text= "O";
			buttonP.Text= "P";
			buttonOpenBracket.Text= "{";
			buttonCloseBracket.Text= "}";
			buttonA.Text= "A";
			buttonS.Text= "S";
			buttonD.Text= "D";
			buttonF.Text= "F";
			buttonG.Text= "G";
			buttonH.Text= "H";
			buttonJ.Text= "J";
			buttonK.Text= "K";
			buttonL.Text= "L";
			buttonSemicolon.Text= ":";
			buttonQuote.Text= "@";
			buttonHash.Text= "~";
			buttonBackslash.Text= "|";
			buttonZ.Text= "Z";
			buttonX.Text= "X";
			buttonC.Text= "C";
			buttonV.Text= "V";
			buttonB.Text= "B";
			buttonN.Text= "N";
			buttonM.Text= "M";
			buttonComma.Text= "<";
			buttonPeriod.Text= ">";
			buttonSlash.Text= "?";
		}
		
		#endregion


		private void checkbox_OnTopChanged(object sender, System.EventArgs e)
		{
			// The on-top option takes effect at once, since the load handler's restore also raises
			// this handler.
			this.TopMost= this.checkbox_OnTop.Checked;
		}
	}
}
