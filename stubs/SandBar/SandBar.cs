// Stand-in for the TD.SandBar toolbar and menu library, built on the WinForms ToolStrip classes.
// Only the members that Access Manager calls are here.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TD.SandBar
{
	public enum ToolBarItemStyle { Default, ImageAndTextOnRight }

	public enum ToolBarStyleFlags { Standard }

	public enum ToolbarIconSize { Small, Large }

	public class MenuPopupEventArgs : EventArgs
	{
	}

	public delegate void MenuPopupEventHandler(object sender, MenuPopupEventArgs e);

	/// <summary>
	/// The look of an item as the designer sets it in one go: text, tool tip, image and shortcut.
	/// </summary>
	public class ToolbarItemSettings
	{
		public string ItemId;
		internal string Text;
		internal string ToolTip;
		internal Image Image;
		internal Keys Shortcut;

		public ToolbarItemSettings(string itemId, string text, string toolTip, int imageIndex, object image, int shortcut, bool beginGroup, ToolBarItemStyle style, string tag)
		{
			ItemId = itemId;
			Text = text;
			ToolTip = toolTip;
			Image = image is Icon ? ((Icon)image).ToBitmap() : image as Image;
			Shortcut = (Keys)shortcut;
		}
	}

	/// <summary>
	/// The sub-items of a toolbar or menu item.
	/// </summary>
	public class ItemCollection
	{
		private readonly ToolStripMenuItem owner;

		internal ItemCollection(ToolStripMenuItem owner)
		{
			this.owner = owner;
		}

		public int Count
		{
			get { return owner.DropDownItems.Count; }
		}

		public ToolbarItemBase this[int index]
		{
			get { return (ToolbarItemBase)owner.DropDownItems[index]; }
		}

		public MenuButtonItem Add(string text)
		{
			return Add(text, null);
		}

		public MenuButtonItem Add(string text, EventHandler activate)
		{
			MenuButtonItem item = new MenuButtonItem();
			item.Text = text;
			if (activate != null)
			{
				item.Activate += activate;
			}
			owner.DropDownItems.Add(item);
			return item;
		}

		public void AddRange(ToolbarItemBase[] items)
		{
			owner.DropDownItems.AddRange(items);
		}

		public void Clear()
		{
			owner.DropDownItems.Clear();
		}
	}

	/// <summary>
	/// Base of every toolbar and menu item. Pressing an item raises Click and then Activate.
	/// </summary>
	public class ToolbarItemBase : ToolStripMenuItem
	{
		private bool beginGroup;
		private Icon icon;
		private ToolbarItemSettings settings;
		private readonly List<Keys> shortcuts = new List<Keys>();
		private readonly ItemCollection items;

		public event EventHandler Activate;
		public event MenuPopupEventHandler Popup;

		public ToolbarItemBase()
		{
			items = new ItemCollection(this);
			Overflow = ToolStripItemOverflow.AsNeeded;
			DropDownOpening += delegate { RaisePopup(); };
		}

		/// <summary>
		/// Starts a new group: the item stands a little apart from the one before it.
		/// </summary>
		public bool BeginGroup
		{
			get { return beginGroup; }
			set
			{
				beginGroup = value;
				Margin = new Padding(value ? 8 : 0, 1, 0, 2);
			}
		}

		public Icon Icon
		{
			get { return icon; }
			set
			{
				icon = value;
				Image = value == null ? null : value.ToBitmap();
			}
		}

		public List<Keys> Shortcuts
		{
			get { return shortcuts; }
		}

		public ToolbarItemSettings Settings
		{
			get { return settings; }
			set
			{
				settings = value;
				Text = value.Text;
				ToolTipText = value.ToolTip;
				Image = value.Image;
				if (value.Shortcut != Keys.None)
				{
					shortcuts.Add(value.Shortcut);
				}
			}
		}

		public ItemCollection Items
		{
			get { return items; }
		}

		/// <summary>
		/// In a tool bar's overflow the item is drawn as a menu item: its text starts after the image margin.
		/// </summary>
		public override Size GetPreferredSize(Size constrainingSize)
		{
			Size size = base.GetPreferredSize(constrainingSize);
			return GetCurrentParent() is ToolStripOverflow ? new Size(size.Width + 35, size.Height) : size;
		}

		protected override void OnClick(EventArgs e)
		{
			if (GetCurrentParent() is ToolStripOverflow)
			{
				((ToolStripOverflow)GetCurrentParent()).Close();
			}
			base.OnClick(e);
			if (Activate != null)
			{
				Activate(this, e);
			}
		}

		internal void RaisePopup()
		{
			if (Popup != null)
			{
				Popup(this, new MenuPopupEventArgs());
			}
		}
	}

	public class ButtonItem : ToolbarItemBase
	{
	}

	public class MenuButtonItem : ToolbarItemBase
	{
	}

	/// <summary>
	/// A menu that pops up on its own, at the mouse or at a point of a control. It sits on no tool strip,
	/// so its drop-down is shown as a menu with no owner item.
	/// </summary>
	public class DropDownMenuItem : MenuButtonItem
	{
		public void Show()
		{
			RaisePopup();
			DropDown.OwnerItem = null;
			DropDown.Show(Cursor.Position);
		}

		public void Show(Control control, Point position)
		{
			RaisePopup();
			DropDown.OwnerItem = null;
			DropDown.Show(control, position);
		}
	}

	public class ContextMenuBarItem : DropDownMenuItem
	{
	}

	public class ToolBar : ToolStrip, ISupportInitialize
	{
		private ToolbarIconSize iconSizeButton;

		public ToolBar()
		{
			GripStyle = ToolStripGripStyle.Hidden;
		}

		public Guid Guid { get; set; }

		public bool AllowClickThrough { get; set; }

		public ToolBarStyleFlags BarStyle { get; set; }

		public ToolbarIconSize IconSizeMenu { get; set; }

		public ToolbarIconSize IconSizeButton
		{
			get { return iconSizeButton; }
			set
			{
				iconSizeButton = value;
				ImageScalingSize = value == ToolbarIconSize.Large ? new Size(24, 24) : new Size(16, 16);
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class MenuBar : MenuStrip
	{
		public Guid Guid { get; set; }
	}

	/// <summary>
	/// Flat toolbars and menus in the colours of the 2002 office suite.
	/// </summary>
	public class Office2002Renderer : ToolStripProfessionalRenderer
	{
		public Office2002Renderer() : this(new Colors(SystemColors.Control, SystemColors.Control, Color.FromArgb(182, 189, 210)))
		{
		}

		protected Office2002Renderer(ProfessionalColorTable colors) : base(colors)
		{
			RoundedEdges = false;
		}

		/// <summary>
		/// The colours of a bar (its gradient, top to bottom) and of a highlighted button.
		/// </summary>
		protected class Colors : ProfessionalColorTable
		{
			private readonly Color top;
			private readonly Color bottom;
			private readonly Color highlight;

			public Colors(Color top, Color bottom, Color highlight)
			{
				this.top = top;
				this.bottom = bottom;
				this.highlight = highlight;
			}

			public override Color ToolStripGradientBegin { get { return top; } }
			public override Color ToolStripGradientMiddle { get { return top; } }
			public override Color ToolStripGradientEnd { get { return bottom; } }
			public override Color MenuStripGradientBegin { get { return top; } }
			public override Color MenuStripGradientEnd { get { return bottom; } }
			public override Color ButtonSelectedGradientBegin { get { return highlight; } }
			public override Color ButtonSelectedGradientMiddle { get { return highlight; } }
			public override Color ButtonSelectedGradientEnd { get { return highlight; } }
			public override Color MenuItemSelected { get { return highlight; } }
		}
	}

	/// <summary>
	/// Toolbars and menus in the colours of the 2005 development tools.
	/// </summary>
	public class WhidbeyRenderer : Office2002Renderer
	{
		public WhidbeyRenderer() : base(new Colors(Color.FromArgb(250, 249, 245), Color.FromArgb(222, 219, 204), Color.FromArgb(193, 210, 238)))
		{
		}
	}
}
