/*
 * Named choices for button style, background colour, separator placement and separator colour.
 */
namespace IXRIVAN.Utils.CustomViewStyles
{
	public enum ButtonStyles
	{
		DefaultBtn,
		SuccessBtn,
		InfoBtn,
		DangerBtn
	}

	public enum BackgroundColors
	{
		DefaultBackground,
		BlackBackground
	}

	public enum SeparatorStyles
	{
		StartAndEnd,
		Default
	}

	public enum SeparatorColors
	{
		Default,
		Drak
	}
}
