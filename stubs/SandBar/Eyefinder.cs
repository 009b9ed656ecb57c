// Stand-in for the TD.Eyefinder header control and its colour schemes.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TD.Eyefinder
{
	/// <summary>
	/// The colours of a header, by the scheme of the 2003 office suite that is chosen.
	/// </summary>
	public class Office2003Renderer
	{
		public enum Office2003ColorScheme { Green, Blue, Silver, SlateBlue, Olive }

		public Office2003ColorScheme ColorScheme { get; set; }

		internal Color LightColor
		{
			get { return ControlPaint.LightLight(DarkColor); }
		}

		internal Color DarkColor
		{
			get
			{
				switch (ColorScheme)
				{
					case Office2003ColorScheme.Green: return Color.FromArgb(175, 192, 130);
					case Office2003ColorScheme.Silver: return Color.FromArgb(165, 164, 189);
					case Office2003ColorScheme.SlateBlue: return Color.FromArgb(106, 90, 205);
					case Office2003ColorScheme.Olive: return Color.FromArgb(128, 128, 0);
					default: return Color.FromArgb(89, 135, 214);
				}
			}
		}
	}

	/// <summary>
	/// A heading band that paints its text over a gradient in the renderer's colours.
	/// </summary>
	public class HeaderControl : Control
	{
		private Office2003Renderer renderer = new Office2003Renderer();

		public HeaderControl()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
		}

		public void SetActiveRenderer(Office2003Renderer renderer)
		{
			this.renderer = renderer;
			Invalidate();
		}

		protected override void OnTextChanged(System.EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (Width > 0 && Height > 0)
			{
				using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle, renderer.LightColor, renderer.DarkColor, LinearGradientMode.Vertical))
				{
					e.Graphics.FillRectangle(brush, ClientRectangle);
				}
			}
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
			base.OnPaint(e);
		}
	}
}
