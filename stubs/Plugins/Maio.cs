// Stand-in for the maio video ad SDK: after Start an ad can be shown; Show reports the start, then
// the finish (not skipped) once the movie's length has passed on the simulated clock. Skip stands
// for the viewer's skip button: the playing movie finishes at once, skipped.
using UnityEngine;

public static class Maio
{
	public enum FailReason
	{
		Unknown,
		AdStockOut,
		NetworkConnection,
		NetworkServer,
		VideoPlayback
	}

	public delegate void FailedEventHandler (string zoneId, FailReason reason);
	public delegate void StartAdEventHandler (string zoneId);
	public delegate void FinishedAdEventHandler (string zoneId, int playtime, bool skipped, string rewardParam);

	public static event FailedEventHandler OnFailed;
	public static event StartAdEventHandler OnStartAd;
	public static event FinishedAdEventHandler OnFinishedAd;

	/// <summary>Length of the stand-in movie, in seconds.</summary>
	public const int MovieSeconds = 15;

	static string mediaId;
	static int playing, shows;

	public static void Start (string mediaId)
	{
		Maio.mediaId = mediaId;
		Debug.Log ("[maio] " + mediaId + " ready");
	}

	public static void SetAdTestMode (bool testMode)
	{
	}

	public static bool CanShow ()
	{
		return mediaId != null && playing == 0;
	}

	public static void Show ()
	{
		int movie = playing = ++shows;
		Debug.Log ("[maio] movie " + mediaId + " start");
		if (OnStartAd != null) OnStartAd (mediaId);
		Engine.Schedule (MovieSeconds, () => {
			if (playing == movie) Finish (MovieSeconds, false);
		});
	}

	public static void Skip ()
	{
		if (playing != 0) Finish (1, true);
	}

	static void Finish (int playtime, bool skipped)
	{
		playing = 0;
		Debug.Log ("[maio] movie " + mediaId + (skipped ? " skipped" : " finished"));
		if (OnFinishedAd != null) OnFinishedAd (mediaId, playtime, skipped, string.Empty);
	}
}
