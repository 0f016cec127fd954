using System.Drawing.Text;
using System.Runtime.InteropServices;

namespace LanviTro
{
	/// <summary>
	/// The glyph font of the icons, loaded once from the resources.
	/// </summary>
	public static class Fonts
	{
		private static readonly PrivateFontCollection Collection = new PrivateFontCollection();

		static Fonts()
		{
			var fontBytes = Properties.Resources.WebHostingHub_Glyphs_ttf;
			// The collection reads the font from this memory for as long as it is used.
			var fontMemory = Marshal.AllocCoTaskMem(fontBytes.Length);
			Marshal.Copy(fontBytes, 0, fontMemory, fontBytes.Length);
			Collection.AddMemoryFont(fontMemory, fontBytes.Length);
			// Read once: each read of the collection's families makes new ones, which Mono frees while others draw.
			Families = Collection.Families;
		}

		public static readonly System.Drawing.FontFamily[] Families;
	}
}
