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
		}

		public static System.Drawing.FontFamily[] Families
		{
			get { return Collection.Families; }
		}
	}
}
