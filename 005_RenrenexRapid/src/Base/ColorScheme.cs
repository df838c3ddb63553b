/*
 * Defines fixed colour palettes for the application's modules, plus a helper that lightens a
 * colour toward white by shrinking each channel's distance from 255.
 */
using System.Data.SqlClient;
using System.Drawing;

namespace Renrenex.Rapid.Base
{
	public class ColorScheme
	{
		/// <summary>
		/// Seven module areas; the colour groups below use the same names, but nothing in this
		/// class maps an enum value to a colour.
		/// </summary>
		public enum Module
		{
			General,
			Sales,
			Purchasing,
			Inventory,
			Reports,
			Settings,
			Help
		}

		#region Begin color constants

		/// <summary>
		/// Each group runs roughly from its strongest shade at 1 to its palest at the highest
		/// number, with most channels rising as the number grows. The fields are static but not
		/// readonly, so other code can reassign them at runtime.
		/// </summary>
		public static Color General1 = Color.FromArgb(255, 130, 0);
		public static Color General2 = Color.FromArgb(255, 135, 0);
		public static Color General3 = Color.FromArgb(255, 151, 0);
		public static Color General4 = Color.FromArgb(255, 175, 46);
		public static Color General5 = Color.FromArgb(255, 184, 59);
		public static Color General6 = Color.FromArgb(255, 200, 95);
		public static Color General7 = Color.FromArgb(255, 213, 153);

		public static Color Sales1 = Color.FromArgb(121, 191, 0);
		public static Color Sales2 = Color.FromArgb(135, 204, 2);
		public static Color Sales3 = Color.FromArgb(166, 216, 57);
		public static Color Sales4 = Color.FromArgb(183, 219, 51);
		public static Color Sales5 = Color.FromArgb(188, 229, 74);
		public static Color Sales6 = Color.FromArgb(210, 239, 86);
		public static Color Sales7 = Color.FromArgb(212, 249, 98);
		public static Color Sales8 = Color.FromArgb(228, 252, 129);
		public static Color Sales9 = Color.FromArgb(244, 255, 182);

		public static Color Purchasing1 = Color.FromArgb(255, 192, 0);
		public static Color Purchasing2 = Color.FromArgb(255, 200, 0);
		public static Color Purchasing3 = Color.FromArgb(255, 214, 41);
		public static Color Purchasing4 = Color.FromArgb(255, 224, 41);
		public static Color Purchasing5 = Color.FromArgb(255, 228, 113);
		public static Color Purchasing6 = Color.FromArgb(255, 238, 136);
		public static Color Purchasing7 = Color.FromArgb(255, 244, 141);
		public static Color Purchasing8 = Color.FromArgb(255, 245, 176);

		public static Color Inventory1 = Color.FromArgb(3, 116, 229);
		public static Color Inventory2 = Color.FromArgb(0, 148, 249);
		public static Color Inventory3 = Color.FromArgb(0, 168, 252);
		public static Color Inventory4 = Color.FromArgb(21, 177, 255);
		public static Color Inventory5 = Color.FromArgb(80, 197, 255);
		public static Color Inventory6 = Color.FromArgb(141, 217, 255);
		public static Color Inventory7 = Color.FromArgb(184, 228, 255);
		public static Color Inventory8 = Color.FromArgb(204, 238, 255);
		public static Color Inventory9 = Color.FromArgb(217, 244, 255);

		public static Color Reports1 = Color.FromArgb(141, 69, 255);
		public static Color Reports2 = Color.FromArgb(144, 87, 255);
		public static Color Reports3 = Color.FromArgb(145, 115, 255);
		public static Color Reports4 = Color.FromArgb(159, 136, 255);
		public static Color Reports5 = Color.FromArgb(165, 153, 255);
		public static Color Reports6 = Color.FromArgb(185, 179, 255);
		public static Color Reports7 = Color.FromArgb(195, 194, 255);
		public static Color Reports8 = Color.FromArgb(217, 217, 255);

		public static Color Settings1 = Color.FromArgb(128, 128, 128);
		public static Color Settings2 = Color.FromArgb(148, 148, 148);
		public static Color Settings3 = Color.FromArgb(166, 166, 166);
		public static Color Settings4 = Color.FromArgb(178, 178, 178);
		public static Color Settings5 = Color.FromArgb(196, 196, 196);
		public static Color Settings6 = Color.FromArgb(209, 209, 209);
		public static Color Settings7 = Color.FromArgb(229, 229, 229);
		public static Color Settings8 = Color.FromArgb(232, 232, 232);

		public static Color Help1 = Color.FromArgb(20, 196, 221);
		public static Color Help2 = Color.FromArgb(3, 221, 221);
		public static Color Help3 = Color.FromArgb(3, 242, 235);
		public static Color Help4 = Color.FromArgb(52, 247, 232);
		public static Color Help5 = Color.FromArgb(52, 247, 232);
		public static Color Help6 = Color.FromArgb(100, 244, 233);
		public static Color Help7 = Color.FromArgb(138, 255, 241);
		public static Color Help8 = Color.FromArgb(197, 255, 247);
		public static Color Help9 = Color.FromArgb(215, 255, 248);

		/// <summary>
		/// Background shades for three of the modules, kept apart from the numbered palettes.
		/// </summary>
		public static Color InventoryBackground = Color.FromArgb(136, 198, 237);
		public static Color SalesBackground = Color.FromArgb(165, 209, 114);
		public static Color PurchasingBackground = Color.FromArgb(255, 207, 109);

		/// <summary>
		/// Divisor for the default fade: each channel keeps a quarter of its distance from white.
		/// </summary>
		public const int DEFAULT_FADE_INTENSITY = 4;

		#endregion


		/// <summary>
		/// Fades the color closer towards white for certain background elements.
		/// </summary>
		public static Color GetFadedColour(Color colouredColour)
		{
			// Same as the two-argument overload with DEFAULT_FADE_INTENSITY.
			return GetFadedColour(colouredColour, DEFAULT_FADE_INTENSITY);
		} // getFadedColour()

		/// <summary>
		/// Each channel becomes 255 - (255 - channel) / fadeIntensity, cast back to int. Inventory1
		/// (3, 116, 229) at 4 gives R 255 - 252/4 = 192, G 255 - 34.75 = 220.25 → 220, B 255 - 6.5
		/// = 248.5 → 248. An intensity of 1 returns the same RGB. Intensities below 1 can push a
		/// channel under 0, which makes FromArgb throw. The three-argument FromArgb sets alpha to
		/// 255, so the input's alpha is not kept.
		/// </summary>
		public static Color GetFadedColour(Color colouredColour, float fadeIntensity)
		{
			return Color.FromArgb((int)(255 - (255 - colouredColour.R) / fadeIntensity), (int)(255 - (255 - colouredColour.G) / fadeIntensity),
				(int)(255 - (255 - colouredColour.B) / fadeIntensity));
		} // getFadedColour()
	}
}
