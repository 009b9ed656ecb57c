using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZALVETIA.AccessManager
{
	partial class FormKeyboard
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.toolBar = new TD.SandBar.ToolBar();
			this.buttonItem_shift = new TD.SandBar.ButtonItem();
			this.buttonItem_caps = new TD.SandBar.ButtonItem();
			this.ToggleWindowItem = new TD.SandBar.ButtonItem();
			this.buttonItem_help = new TD.SandBar.ButtonItem();
			this.label_display = new System.Windows.Forms.Label();
			this.label_count = new System.Windows.Forms.Label();
			this.checkbox_show = new System.Windows.Forms.CheckBox();
			this.checkbox_OnTop = new System.Windows.Forms.CheckBox();
			this.buttonBacktick = new System.Windows.Forms.Button();
			this.buttonDigit1 = new System.Windows.Forms.Button();
			this.buttonDigit2 = new System.Windows.Forms.Button();
			this.buttonDigit3 = new System.Windows.Forms.Button();
			this.buttonDigit4 = new System.Windows.Forms.Button();
			this.buttonDigit5 = new System.Windows.Forms.Button();
			this.buttonDigit6 = new System.Windows.Forms.Button();
			this.buttonDigit7 = new System.Windows.Forms.Button();
			this.buttonDigit8 = new System.Windows.Forms.Button();
			this.buttonDigit9 = new System.Windows.Forms.Button();
			this.buttonDigit0 = new System.Windows.Forms.Button();
			this.buttonMinus = new System.Windows.Forms.Button();
			this.buttonEquals = new System.Windows.Forms.Button();
			this.buttonBackspace = new System.Windows.Forms.Button();
			this.buttonQ = new System.Windows.Forms.Button();
			this.buttonW = new System.Windows.Forms.Button();
			this.buttonE = new System.Windows.Forms.Button();
			this.buttonR = new System.Windows.Forms.Button();
			this.buttonT = new System.Windows.Forms.Button();
			this.buttonY = new System.Windows.Forms.Button();
			this.buttonU = new System.Windows.Forms.Button();
			this.buttonI = new System.Windows.Forms.Button();
			this.buttonO = new System.Windows.Forms.Button();
			this.buttonP = new System.Windows.Forms.Button();
			this.buttonOpenBracket = new System.Windows.Forms.Button();
			this.buttonCloseBracket = new System.Windows.Forms.Button();
			this.buttonClear = new System.Windows.Forms.Button();
			this.buttonCapsLock = new System.Windows.Forms.Button();
			this.buttonA = new System.Windows.Forms.Button();
			this.buttonS = new System.Windows.Forms.Button();
			this.buttonD = new System.Windows.Forms.Button();
			this.buttonF = new System.Windows.Forms.Button();
			this.buttonG = new System.Windows.Forms.Button();
			this.buttonH = new System.Windows.Forms.Button();
			this.buttonJ = new System.Windows.Forms.Button();
			this.buttonK = new System.Windows.Forms.Button();
			this.buttonL = new System.Windows.Forms.Button();
			this.buttonSemicolon = new System.Windows.Forms.Button();
			this.buttonQuote = new System.Windows.Forms.Button();
			this.buttonHash = new System.Windows.Forms.Button();
			this.buttonCopy = new System.Windows.Forms.Button();
			this.buttonShift = new System.Windows.Forms.Button();
			this.buttonBackslash = new System.Windows.Forms.Button();
			this.buttonZ = new System.Windows.Forms.Button();
			this.buttonX = new System.Windows.Forms.Button();
			this.buttonC = new System.Windows.Forms.Button();
			this.buttonV = new System.Windows.Forms.Button();
			this.buttonB = new System.Windows.Forms.Button();
			this.buttonN = new System.Windows.Forms.Button();
			this.buttonM = new System.Windows.Forms.Button();
			this.buttonComma = new System.Windows.Forms.Button();
			this.buttonPeriod = new System.Windows.Forms.Button();
			this.buttonSlash = new System.Windows.Forms.Button();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonSpace = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.toolBar)).BeginInit();
			this.SuspendLayout();
			// 
			// toolBar
			// 
			this.toolBar.Items.AddRange(new TD.SandBar.ToolbarItemBase[] {
																			 this.buttonItem_shift,
																			 this.buttonItem_caps,
																			 this.ToggleWindowItem,
																			 this.buttonItem_help});
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.Size = new System.Drawing.Size(464, 25);
			this.toolBar.TabIndex = 0;
			this.toolBar.Text = "";
			// 
			// buttonItem_shift
			// 
			this.buttonItem_shift.Text = "&Shift";
			this.buttonItem_shift.Activate += new System.EventHandler(this.onButtonShiftClick);
			// 
			// buttonItem_caps
			// 
			this.buttonItem_caps.Text = "&Caps Lock";
			this.buttonItem_caps.Activate += new System.EventHandler(this.onButtonCapsClick);
			// 
			// ToggleWindowItem
			// 
			this.ToggleWindowItem.BeginGroup = true;
			this.ToggleWindowItem.Text = AccessManagerCore.LookupResource("2220");
			this.ToggleWindowItem.Activate += new System.EventHandler(this.onButtonMinimiseClick);
			// 
			// buttonItem_help
			// 
			this.buttonItem_help.BeginGroup = true;
			this.buttonItem_help.Text = "&Help";
			this.buttonItem_help.Activate += new System.EventHandler(this.onHelp);
			// 
			// label_display
			// 
			this.label_display.BackColor = System.Drawing.SystemColors.Window;
			this.label_display.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_display.Location = new System.Drawing.Point(8, 32);
			this.label_display.Name = "label_display";
			this.label_display.Size = new System.Drawing.Size(448, 24);
			this.label_display.TabIndex = 1;
			this.label_display.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_display.UseMnemonic = false;
			this.label_display.MouseDown += new System.Windows.Forms.MouseEventHandler(this.onDragableMouseDown);
			// 
			// label_count
			// 
			this.label_count.Location = new System.Drawing.Point(8, 60);
			this.label_count.Name = "label_count";
			this.label_count.Size = new System.Drawing.Size(100, 20);
			this.label_count.TabIndex = 2;
			this.label_count.Text = "0";
			this.label_count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkbox_show
			// 
			this.checkbox_show.Location = new System.Drawing.Point(116, 60);
			this.checkbox_show.Name = "checkbox_show";
			this.checkbox_show.Size = new System.Drawing.Size(150, 20);
			this.checkbox_show.TabIndex = 3;
			this.checkbox_show.Text = "Show characters";
			this.checkbox_show.CheckedChanged += new System.EventHandler(this.onCheckboxChangedEvent);
			// 
			// checkbox_OnTop
			// 
			this.checkbox_OnTop.Location = new System.Drawing.Point(270, 60);
			this.checkbox_OnTop.Name = "checkbox_OnTop";
			this.checkbox_OnTop.Size = new System.Drawing.Size(186, 20);
			this.checkbox_OnTop.TabIndex = 4;
			this.checkbox_OnTop.Text = "Keep on top";
			this.checkbox_OnTop.CheckedChanged += new System.EventHandler(this.checkbox_OnTopChanged);
			// 
			// buttonBacktick
			// 
			this.buttonBacktick.Location = new System.Drawing.Point(8, 86);
			this.buttonBacktick.Name = "buttonBacktick";
			this.buttonBacktick.Size = new System.Drawing.Size(28, 28);
			this.buttonBacktick.TabIndex = 5;
			this.buttonBacktick.Text = "`";
			this.buttonBacktick.Click += new System.EventHandler(this.buttonBacktick_Click);
			// 
			// buttonDigit1
			// 
			this.buttonDigit1.Location = new System.Drawing.Point(38, 86);
			this.buttonDigit1.Name = "buttonDigit1";
			this.buttonDigit1.Size = new System.Drawing.Size(28, 28);
			this.buttonDigit1.TabIndex = 6;
			this.buttonDigit1.Text = "1";
			this.buttonDigit1.Click += new System.EventHandler(this.buttonDigit1_Click);
			// 
			// buttonDigit2
			// 
			this.buttonDigit2.Location = new System.Drawing.Point(68, 86);
			this.buttonDigit2.Name = "buttonDigit2";
			this.buttonDigit2.Size = new System.Drawing.Size(28, 28);
			this.buttonDigit2.TabIndex = 7;
			this.buttonDigit2.Text = "2";
			this.buttonDigit2.Click += new System.EventHandler(this.buttonDigit2_Click);
			// 
			// buttonDigit3
			// 
			this.buttonDigit3.Location = new System.Drawing.Point(98, 86);
			this.buttonDigit3.Name = "buttonDigit3";
			this.buttonDigit3.Size = new System.Drawing.Size(28, 28);
			this.buttonDigit3.TabIndex = 8;
			this.buttonDigit3.Text = "3";
			this.buttonDigit3.Click += new System.EventHandler(this.buttonDigit3_Click);
			// 
			// buttonDigit4
			// 
			this.buttonDigit4.Location = new System.Drawing.Point(128, 86);
			this.buttonDigit4.Name = "buttonDigit4";
			this.buttonDigit4.Size = new System.Drawing.Size(28, 28);
			this.buttonDigit4.TabIndex = 9;
			this.buttonDigit4.Text = "4";
			this.buttonDigit4.Click += new System.EventHandler(this.buttonDigit4_Click);
			// 
			// buttonDigit5
			// 
			this.buttonDigit5.Location = new System.Drawing.Point(158, 86);
			this.buttonDigit5.Name = "buttonDigit5";
			this.buttonDigit5.Size = new System.Drawing.Size(28, 28);
			this.buttonDigit5.TabIndex = 10;
			this.buttonDigit5.Text = "5";
			this.buttonDigit5.Click += new System.EventHandler(this.buttonDigit5_Click);
			// 
			// buttonDigit6
			// 
			this.buttonDigit6.Location = new System.Drawing.Point(188, 86);
			this.buttonDigit6.Name = "buttonDigit6";
			this.buttonDigit6.Size = new System.Drawing.Size(28, 28);
			this.buttonDigit6.TabIndex = 11;
			this.buttonDigit6.Text = "6";
			this.buttonDigit6.Click += new System.EventHandler(this.buttonDigit6_Click);
			// 
			// buttonDigit7
			// 
			this.buttonDigit7.Location = new System.Drawing.Point(218, 86);
			this.buttonDigit7.Name = "buttonDigit7";
			this.buttonDigit7.Size = new System.Drawing.Size(28, 28);
			this.buttonDigit7.TabIndex = 12;
			this.buttonDigit7.Text = "7";
			this.buttonDigit7.Click += new System.EventHandler(this.buttonDigit7_Click);
			// 
			// buttonDigit8
			// 
			this.buttonDigit8.Location = new System.Drawing.Point(248, 86);
			this.buttonDigit8.Name = "buttonDigit8";
			this.buttonDigit8.Size = new System.Drawing.Size(28, 28);
			this.buttonDigit8.TabIndex = 13;
			this.buttonDigit8.Text = "8";
			this.buttonDigit8.Click += new System.EventHandler(this.buttonDigit8_Click);
			// 
			// buttonDigit9
			// 
			this.buttonDigit9.Location = new System.Drawing.Point(278, 86);
			this.buttonDigit9.Name = "buttonDigit9";
			this.buttonDigit9.Size = new System.Drawing.Size(28, 28);
			this.buttonDigit9.TabIndex = 14;
			this.buttonDigit9.Text = "9";
			this.buttonDigit9.Click += new System.EventHandler(this.buttonDigit9_Click);
			// 
			// buttonDigit0
			// 
			this.buttonDigit0.Location = new System.Drawing.Point(308, 86);
			this.buttonDigit0.Name = "buttonDigit0";
			this.buttonDigit0.Size = new System.Drawing.Size(28, 28);
			this.buttonDigit0.TabIndex = 15;
			this.buttonDigit0.Text = "0";
			this.buttonDigit0.Click += new System.EventHandler(this.buttonDigit0_Click);
			// 
			// buttonMinus
			// 
			this.buttonMinus.Location = new System.Drawing.Point(338, 86);
			this.buttonMinus.Name = "buttonMinus";
			this.buttonMinus.Size = new System.Drawing.Size(28, 28);
			this.buttonMinus.TabIndex = 16;
			this.buttonMinus.Text = "-";
			this.buttonMinus.Click += new System.EventHandler(this.buttonMinus_Click);
			// 
			// buttonEquals
			// 
			this.buttonEquals.Location = new System.Drawing.Point(368, 86);
			this.buttonEquals.Name = "buttonEquals";
			this.buttonEquals.Size = new System.Drawing.Size(28, 28);
			this.buttonEquals.TabIndex = 17;
			this.buttonEquals.Text = "=";
			this.buttonEquals.Click += new System.EventHandler(this.buttonEquals_Click);
			// 
			// buttonBackspace
			// 
			this.buttonBackspace.Location = new System.Drawing.Point(398, 86);
			this.buttonBackspace.Name = "buttonBackspace";
			this.buttonBackspace.Size = new System.Drawing.Size(58, 28);
			this.buttonBackspace.TabIndex = 18;
			this.buttonBackspace.Text = "Back";
			this.buttonBackspace.Click += new System.EventHandler(this.onButtonBackspaceClick);
			// 
			// buttonQ
			// 
			this.buttonQ.Location = new System.Drawing.Point(23, 116);
			this.buttonQ.Name = "buttonQ";
			this.buttonQ.Size = new System.Drawing.Size(28, 28);
			this.buttonQ.TabIndex = 19;
			this.buttonQ.Text = "q";
			this.buttonQ.Click += new System.EventHandler(this.buttonQ_Click);
			// 
			// buttonW
			// 
			this.buttonW.Location = new System.Drawing.Point(53, 116);
			this.buttonW.Name = "buttonW";
			this.buttonW.Size = new System.Drawing.Size(28, 28);
			this.buttonW.TabIndex = 20;
			this.buttonW.Text = "w";
			this.buttonW.Click += new System.EventHandler(this.buttonW_Click);
			// 
			// buttonE
			// 
			this.buttonE.Location = new System.Drawing.Point(83, 116);
			this.buttonE.Name = "buttonE";
			this.buttonE.Size = new System.Drawing.Size(28, 28);
			this.buttonE.TabIndex = 21;
			this.buttonE.Text = "e";
			this.buttonE.Click += new System.EventHandler(this.buttonE_Click);
			// 
			// buttonR
			// 
			this.buttonR.Location = new System.Drawing.Point(113, 116);
			this.buttonR.Name = "buttonR";
			this.buttonR.Size = new System.Drawing.Size(28, 28);
			this.buttonR.TabIndex = 22;
			this.buttonR.Text = "r";
			this.buttonR.Click += new System.EventHandler(this.buttonR_Click);
			// 
			// buttonT
			// 
			this.buttonT.Location = new System.Drawing.Point(143, 116);
			this.buttonT.Name = "buttonT";
			this.buttonT.Size = new System.Drawing.Size(28, 28);
			this.buttonT.TabIndex = 23;
			this.buttonT.Text = "t";
			this.buttonT.Click += new System.EventHandler(this.buttonT_Click);
			// 
			// buttonY
			// 
			this.buttonY.Location = new System.Drawing.Point(173, 116);
			this.buttonY.Name = "buttonY";
			this.buttonY.Size = new System.Drawing.Size(28, 28);
			this.buttonY.TabIndex = 24;
			this.buttonY.Text = "y";
			this.buttonY.Click += new System.EventHandler(this.buttonY_Click);
			// 
			// buttonU
			// 
			this.buttonU.Location = new System.Drawing.Point(203, 116);
			this.buttonU.Name = "buttonU";
			this.buttonU.Size = new System.Drawing.Size(28, 28);
			this.buttonU.TabIndex = 25;
			this.buttonU.Text = "u";
			this.buttonU.Click += new System.EventHandler(this.buttonU_Click);
			// 
			// buttonI
			// 
			this.buttonI.Location = new System.Drawing.Point(233, 116);
			this.buttonI.Name = "buttonI";
			this.buttonI.Size = new System.Drawing.Size(28, 28);
			this.buttonI.TabIndex = 26;
			this.buttonI.Text = "i";
			this.buttonI.Click += new System.EventHandler(this.buttonI_Click);
			// 
			// buttonO
			// 
			this.buttonO.Location = new System.Drawing.Point(263, 116);
			this.buttonO.Name = "buttonO";
			this.buttonO.Size = new System.Drawing.Size(28, 28);
			this.buttonO.TabIndex = 27;
			this.buttonO.Text = "o";
			this.buttonO.Click += new System.EventHandler(this.buttonO_Click);
			// 
			// buttonP
			// 
			this.buttonP.Location = new System.Drawing.Point(293, 116);
			this.buttonP.Name = "buttonP";
			this.buttonP.Size = new System.Drawing.Size(28, 28);
			this.buttonP.TabIndex = 28;
			this.buttonP.Text = "p";
			this.buttonP.Click += new System.EventHandler(this.buttonP_Click);
			// 
			// buttonOpenBracket
			// 
			this.buttonOpenBracket.Location = new System.Drawing.Point(323, 116);
			this.buttonOpenBracket.Name = "buttonOpenBracket";
			this.buttonOpenBracket.Size = new System.Drawing.Size(28, 28);
			this.buttonOpenBracket.TabIndex = 29;
			this.buttonOpenBracket.Text = "[";
			this.buttonOpenBracket.Click += new System.EventHandler(this.buttonOpenBracket_Click);
			// 
			// buttonCloseBracket
			// 
			this.buttonCloseBracket.Location = new System.Drawing.Point(353, 116);
			this.buttonCloseBracket.Name = "buttonCloseBracket";
			this.buttonCloseBracket.Size = new System.Drawing.Size(28, 28);
			this.buttonCloseBracket.TabIndex = 30;
			this.buttonCloseBracket.Text = "]";
			this.buttonCloseBracket.Click += new System.EventHandler(this.buttonCloseBracket_Click);
			// 
			// buttonClear
			// 
			this.buttonClear.Location = new System.Drawing.Point(386, 116);
			this.buttonClear.Name = "buttonClear";
			this.buttonClear.Size = new System.Drawing.Size(70, 28);
			this.buttonClear.TabIndex = 31;
			this.buttonClear.Text = "Clear";
			this.buttonClear.Click += new System.EventHandler(this.onButtonClearClick);
			// 
			// buttonCapsLock
			// 
			this.buttonCapsLock.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.buttonCapsLock.Location = new System.Drawing.Point(8, 146);
			this.buttonCapsLock.Name = "buttonCapsLock";
			this.buttonCapsLock.Size = new System.Drawing.Size(43, 28);
			this.buttonCapsLock.TabIndex = 32;
			this.buttonCapsLock.Text = "Caps";
			this.buttonCapsLock.Click += new System.EventHandler(this.onButtonCapsClick);
			// 
			// buttonA
			// 
			this.buttonA.Location = new System.Drawing.Point(53, 146);
			this.buttonA.Name = "buttonA";
			this.buttonA.Size = new System.Drawing.Size(28, 28);
			this.buttonA.TabIndex = 33;
			this.buttonA.Text = "a";
			this.buttonA.Click += new System.EventHandler(this.buttonA_Click);
			// 
			// buttonS
			// 
			this.buttonS.Location = new System.Drawing.Point(83, 146);
			this.buttonS.Name = "buttonS";
			this.buttonS.Size = new System.Drawing.Size(28, 28);
			this.buttonS.TabIndex = 34;
			this.buttonS.Text = "s";
			this.buttonS.Click += new System.EventHandler(this.buttonS_Click);
			// 
			// buttonD
			// 
			this.buttonD.Location = new System.Drawing.Point(113, 146);
			this.buttonD.Name = "buttonD";
			this.buttonD.Size = new System.Drawing.Size(28, 28);
			this.buttonD.TabIndex = 35;
			this.buttonD.Text = "d";
			this.buttonD.Click += new System.EventHandler(this.buttonD_Click);
			// 
			// buttonF
			// 
			this.buttonF.Location = new System.Drawing.Point(143, 146);
			this.buttonF.Name = "buttonF";
			this.buttonF.Size = new System.Drawing.Size(28, 28);
			this.buttonF.TabIndex = 36;
			this.buttonF.Text = "f";
			this.buttonF.Click += new System.EventHandler(this.buttonF_Click);
			// 
			// buttonG
			// 
			this.buttonG.Location = new System.Drawing.Point(173, 146);
			this.buttonG.Name = "buttonG";
			this.buttonG.Size = new System.Drawing.Size(28, 28);
			this.buttonG.TabIndex = 37;
			this.buttonG.Text = "g";
			this.buttonG.Click += new System.EventHandler(this.buttonG_Click);
			// 
			// buttonH
			// 
			this.buttonH.Location = new System.Drawing.Point(203, 146);
			this.buttonH.Name = "buttonH";
			this.buttonH.Size = new System.Drawing.Size(28, 28);
			this.buttonH.TabIndex = 38;
			this.buttonH.Text = "h";
			this.buttonH.Click += new System.EventHandler(this.buttonH_Click);
			// 
			// buttonJ
			// 
			this.buttonJ.Location = new System.Drawing.Point(233, 146);
			this.buttonJ.Name = "buttonJ";
			this.buttonJ.Size = new System.Drawing.Size(28, 28);
			this.buttonJ.TabIndex = 39;
			this.buttonJ.Text = "j";
			this.buttonJ.Click += new System.EventHandler(this.buttonJ_Click);
			// 
			// buttonK
			// 
			this.buttonK.Location = new System.Drawing.Point(263, 146);
			this.buttonK.Name = "buttonK";
			this.buttonK.Size = new System.Drawing.Size(28, 28);
			this.buttonK.TabIndex = 40;
			this.buttonK.Text = "k";
			this.buttonK.Click += new System.EventHandler(this.buttonK_Click);
			// 
			// buttonL
			// 
			this.buttonL.Location = new System.Drawing.Point(293, 146);
			this.buttonL.Name = "buttonL";
			this.buttonL.Size = new System.Drawing.Size(28, 28);
			this.buttonL.TabIndex = 41;
			this.buttonL.Text = "l";
			this.buttonL.Click += new System.EventHandler(this.buttonL_Click);
			// 
			// buttonSemicolon
			// 
			this.buttonSemicolon.Location = new System.Drawing.Point(323, 146);
			this.buttonSemicolon.Name = "buttonSemicolon";
			this.buttonSemicolon.Size = new System.Drawing.Size(28, 28);
			this.buttonSemicolon.TabIndex = 42;
			this.buttonSemicolon.Text = ";";
			this.buttonSemicolon.Click += new System.EventHandler(this.buttonSemicolon_Click);
			// 
			// buttonQuote
			// 
			this.buttonQuote.Location = new System.Drawing.Point(353, 146);
			this.buttonQuote.Name = "buttonQuote";
			this.buttonQuote.Size = new System.Drawing.Size(28, 28);
			this.buttonQuote.TabIndex = 43;
			this.buttonQuote.Text = "'";
			this.buttonQuote.Click += new System.EventHandler(this.buttonQuote_Click);
			// 
			// buttonHash
			// 
			this.buttonHash.Location = new System.Drawing.Point(383, 146);
			this.buttonHash.Name = "buttonHash";
			this.buttonHash.Size = new System.Drawing.Size(28, 28);
			this.buttonHash.TabIndex = 44;
			this.buttonHash.Text = "#";
			this.buttonHash.Click += new System.EventHandler(this.buttonHash_Click);
			// 
			// buttonCopy
			// 
			this.buttonCopy.Location = new System.Drawing.Point(416, 146);
			this.buttonCopy.Name = "buttonCopy";
			this.buttonCopy.Size = new System.Drawing.Size(40, 28);
			this.buttonCopy.TabIndex = 45;
			this.buttonCopy.Text = "Copy";
			this.buttonCopy.Click += new System.EventHandler(this.onButtonCopyClick);
			// 
			// buttonShift
			// 
			this.buttonShift.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.buttonShift.Location = new System.Drawing.Point(8, 176);
			this.buttonShift.Name = "buttonShift";
			this.buttonShift.Size = new System.Drawing.Size(43, 28);
			this.buttonShift.TabIndex = 46;
			this.buttonShift.Text = "Shift";
			this.buttonShift.Click += new System.EventHandler(this.onButtonShiftClick);
			// 
			// buttonBackslash
			// 
			this.buttonBackslash.Location = new System.Drawing.Point(53, 176);
			this.buttonBackslash.Name = "buttonBackslash";
			this.buttonBackslash.Size = new System.Drawing.Size(28, 28);
			this.buttonBackslash.TabIndex = 47;
			this.buttonBackslash.Text = "\\";
			this.buttonBackslash.Click += new System.EventHandler(this.buttonBackslash_Click);
			// 
			// buttonZ
			// 
			this.buttonZ.Location = new System.Drawing.Point(83, 176);
			this.buttonZ.Name = "buttonZ";
			this.buttonZ.Size = new System.Drawing.Size(28, 28);
			this.buttonZ.TabIndex = 48;
			this.buttonZ.Text = "z";
			this.buttonZ.Click += new System.EventHandler(this.buttonZ_Click);
			// 
			// buttonX
			// 
			this.buttonX.Location = new System.Drawing.Point(113, 176);
			this.buttonX.Name = "buttonX";
			this.buttonX.Size = new System.Drawing.Size(28, 28);
			this.buttonX.TabIndex = 49;
			this.buttonX.Text = "x";
			this.buttonX.Click += new System.EventHandler(this.buttonX_Click);
			// 
			// buttonC
			// 
			this.buttonC.Location = new System.Drawing.Point(143, 176);
			this.buttonC.Name = "buttonC";
			this.buttonC.Size = new System.Drawing.Size(28, 28);
			this.buttonC.TabIndex = 50;
			this.buttonC.Text = "c";
			this.buttonC.Click += new System.EventHandler(this.buttonC_Click);
			// 
			// buttonV
			// 
			this.buttonV.Location = new System.Drawing.Point(173, 176);
			this.buttonV.Name = "buttonV";
			this.buttonV.Size = new System.Drawing.Size(28, 28);
			this.buttonV.TabIndex = 51;
			this.buttonV.Text = "v";
			this.buttonV.Click += new System.EventHandler(this.buttonV_Click);
			// 
			// buttonB
			// 
			this.buttonB.Location = new System.Drawing.Point(203, 176);
			this.buttonB.Name = "buttonB";
			this.buttonB.Size = new System.Drawing.Size(28, 28);
			this.buttonB.TabIndex = 52;
			this.buttonB.Text = "b";
			this.buttonB.Click += new System.EventHandler(this.buttonB_Click);
			// 
			// buttonN
			// 
			this.buttonN.Location = new System.Drawing.Point(233, 176);
			this.buttonN.Name = "buttonN";
			this.buttonN.Size = new System.Drawing.Size(28, 28);
			this.buttonN.TabIndex = 53;
			this.buttonN.Text = "n";
			this.buttonN.Click += new System.EventHandler(this.buttonN_Click);
			// 
			// buttonM
			// 
			this.buttonM.Location = new System.Drawing.Point(263, 176);
			this.buttonM.Name = "buttonM";
			this.buttonM.Size = new System.Drawing.Size(28, 28);
			this.buttonM.TabIndex = 54;
			this.buttonM.Text = "m";
			this.buttonM.Click += new System.EventHandler(this.buttonM_Click);
			// 
			// buttonComma
			// 
			this.buttonComma.Location = new System.Drawing.Point(293, 176);
			this.buttonComma.Name = "buttonComma";
			this.buttonComma.Size = new System.Drawing.Size(28, 28);
			this.buttonComma.TabIndex = 55;
			this.buttonComma.Text = ",";
			this.buttonComma.Click += new System.EventHandler(this.buttonComma_Click);
			// 
			// buttonPeriod
			// 
			this.buttonPeriod.Location = new System.Drawing.Point(323, 176);
			this.buttonPeriod.Name = "buttonPeriod";
			this.buttonPeriod.Size = new System.Drawing.Size(28, 28);
			this.buttonPeriod.TabIndex = 56;
			this.buttonPeriod.Text = ".";
			this.buttonPeriod.Click += new System.EventHandler(this.buttonPeriod_Click);
			// 
			// buttonSlash
			// 
			this.buttonSlash.Location = new System.Drawing.Point(353, 176);
			this.buttonSlash.Name = "buttonSlash";
			this.buttonSlash.Size = new System.Drawing.Size(28, 28);
			this.buttonSlash.TabIndex = 57;
			this.buttonSlash.Text = "/";
			this.buttonSlash.Click += new System.EventHandler(this.buttonSlash_Click);
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(386, 176);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(70, 28);
			this.buttonOk.TabIndex = 58;
			this.buttonOk.Text = "OK";
			this.buttonOk.Click += new System.EventHandler(this.onSubmit);
			// 
			// buttonClose
			// 
			this.buttonClose.Location = new System.Drawing.Point(8, 206);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(80, 28);
			this.buttonClose.TabIndex = 59;
			this.buttonClose.Text = "Close";
			this.buttonClose.Click += new System.EventHandler(this.onButtonCancelClick);
			// 
			// buttonSpace
			// 
			this.buttonSpace.Location = new System.Drawing.Point(98, 206);
			this.buttonSpace.Name = "buttonSpace";
			this.buttonSpace.Size = new System.Drawing.Size(240, 28);
			this.buttonSpace.TabIndex = 60;
			this.buttonSpace.Text = "Space";
			this.buttonSpace.Click += new System.EventHandler(this.buttonSpace_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(386, 206);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(70, 28);
			this.buttonCancel.TabIndex = 61;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.onButtonCancelClick);
			// 
			// FormKeyboard
			// 
			this.AllowDrop = true;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(464, 242);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
														this.buttonCancel,
														this.buttonSpace,
														this.buttonClose,
														this.buttonOk,
														this.buttonSlash,
														this.buttonPeriod,
														this.buttonComma,
														this.buttonM,
														this.buttonN,
														this.buttonB,
														this.buttonV,
														this.buttonC,
														this.buttonX,
														this.buttonZ,
														this.buttonBackslash,
														this.buttonShift,
														this.buttonCopy,
														this.buttonHash,
														this.buttonQuote,
														this.buttonSemicolon,
														this.buttonL,
														this.buttonK,
														this.buttonJ,
														this.buttonH,
														this.buttonG,
														this.buttonF,
														this.buttonD,
														this.buttonS,
														this.buttonA,
														this.buttonCapsLock,
														this.buttonClear,
														this.buttonCloseBracket,
														this.buttonOpenBracket,
														this.buttonP,
														this.buttonO,
														this.buttonI,
														this.buttonU,
														this.buttonY,
														this.buttonT,
														this.buttonR,
														this.buttonE,
														this.buttonW,
														this.buttonQ,
														this.buttonBackspace,
														this.buttonEquals,
														this.buttonMinus,
														this.buttonDigit0,
														this.buttonDigit9,
														this.buttonDigit8,
														this.buttonDigit7,
														this.buttonDigit6,
														this.buttonDigit5,
														this.buttonDigit4,
														this.buttonDigit3,
														this.buttonDigit2,
														this.buttonDigit1,
														this.buttonBacktick,
														this.checkbox_OnTop,
														this.checkbox_show,
														this.label_count,
														this.label_display,
														this.toolBar});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormKeyboard";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Keyboard";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.onFormClosedEvent);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.onDragEnterEvent);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.onFormKeyDownEvent);
			this.Load += new System.EventHandler(this.onFormLoadEvent);
			((System.ComponentModel.ISupportInitialize)(this.toolBar)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
