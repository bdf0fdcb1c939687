/*
 * Converts between VCL TColor values and unsigned 32-bit colour codes, keeping two special colours
 * distinct from ordinary RGB values in both directions.
 */
using Borland.Delphi;
using Borland.Vcl;
namespace Borland.Vcl.Units
{
	public  sealed class ImgList
	{
		
		internal readonly static int[] DrawingStyleCodes;
		internal readonly static int[] ImageTypeCodes;
		
		internal static uint ImageListMessage;
		internal static App.Interop.ImageList.ImageListDrawCallback ImageListHandler;
		
		static ImgList()
		{
			DrawingStyleCodes = new int[]{2,4,0,1};
			ImageTypeCodes = new int[]{0,16};
		}
		
		internal static uint ColorToArgb(TColor Color)
		{
			uint result = default(uint);
			
			result = (uint)(Graphics.ColorToRGB(Color));
			// Two reserved results are swapped for the codes that ArgbToColor turns back into
			// clNone and clDefault; every other RGB value passes through unchanged.
			switch (result)
			{
				case 536870911:
				{
					result = 0xFFFFFFFF;
					break;
				}
				case 536870912:
				{
					result = 4278190080;
					break;
				}
			}
			return result;
		}
		
		internal static TColor ArgbToColor(uint Value)
		{
			TColor result = default(TColor);
			
			switch (Value)
			{
				case 4278190080:
				{
					result = TColor.clDefault;
					break;
				}
				case 0xFFFFFFFF:
				{
					result = TColor.clNone;
					break;
				}
				default:
				{
					// Any other code is cast straight back to TColor.
					result = (TColor)Value;
					break;
				}
			}
			return result;
		}
	}
}
