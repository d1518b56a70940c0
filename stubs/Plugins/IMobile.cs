// Stand-in for the i-mobile ads SDK (inline banners): a registered spot can be shown, and changing
// its visibility prints a line.
using System.Collections.Generic;
using UnityEngine;

public static class IMobileSdkAdsUnityPlugin
{
	public enum AdType
	{
		AdImobileSdkAdsTypeBanner320x48,
		AdImobileSdkAdsTypeBanner300x250
	}

	public enum AdAlignPosition
	{
		AdImobileSdkAdsHalignCenter
	}

	public enum AdValignPosition
	{
		AdImobileSdkAdsValignTop,
		AdImobileSdkAdsValignBottom,
		AdImobileSdkAdsValignMiddle
	}

	static readonly List<string> views = new List<string> ();

	public static void registerInline (string publisherId, string mediaId, string spotId)
	{
	}

	public static void start (string spotId)
	{
		Debug.Log ("[imobile] spot " + spotId + " loaded");
	}

	/// <summary>
	/// Nothing is drawn here, unlike the SDK, and the returned id only counts calls, from 1.
	/// </summary>
	public static int show (string spotId, AdType type, AdAlignPosition align, AdValignPosition valign, bool sizeAdjust)
	{
		views.Add (spotId + " " + type + " " + valign);
		return views.Count;
	}

	public static void addObserver (string gameObjectName)
	{
	}

	public static void setVisibility (int adViewId, bool visible)
	{
		Debug.Log ("[imobile] banner " + views [adViewId - 1] + (visible ? " show" : " hide"));
	}
}
