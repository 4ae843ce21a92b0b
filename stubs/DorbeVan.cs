// Stand-in for the ad banner service DorbeVan: no ads are served here; it prints where the scene
// asked for the banner.
using UnityEngine;

public class DorbeVan
{
	public enum TeldetixAdPostion { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomCenter }

	public static void ShowAddBanner(TeldetixAdPostion position)
	{
		Engine.Print("Ad banner " + position);
	}
}
