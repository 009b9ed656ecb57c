using System.Drawing;

namespace ZALVETIA.Utilities
{
	/// <summary>
	/// The "Media Player" look for toolbars and menus: silver-blue bars with a pale highlight.
	/// </summary>
	public class MediaPlayerRenderer : TD.SandBar.Office2002Renderer
	{
		public MediaPlayerRenderer() : base(new Colors(Color.FromArgb(221, 231, 248), Color.FromArgb(151, 176, 222), Color.FromArgb(255, 238, 194)))
		{
		}
	}
}
