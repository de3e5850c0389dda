using UnityEngine;

/// <summary>
/// Formats the HUD's timer and scales its font from the 800-wide design to the screen.
/// </summary>
public static class TimerFormat {

	/// <summary>
	/// Minutes and seconds, two digits each: 129 gives 02:09.
	/// </summary>
	public static string FormatTime(int seconds)
	{
		return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
	}

	public static int getFontSize(int size)
	{
		float wantedwidth=size*100/800f;   //800 is standard width for design, as in gui_script.GetWidth
		
		return (int)(Screen.width*wantedwidth/100);
	}
}
