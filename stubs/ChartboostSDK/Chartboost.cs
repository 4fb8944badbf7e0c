// Stand-in for the Chartboost ads SDK (namespace ChartboostSDK): an ad service, not rebuilt. It keeps what is
// cached, shows a cached ad as one line on standard output, and lets the viewer watch a rewarded video to the
// end: didCompleteRewardedVideo is raised on a later frame, as the real one arrives after the video.
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public sealed class CBLocation
	{
		readonly string location;

		CBLocation(string location) { this.location = location; }

		public static readonly CBLocation Default = new CBLocation("Default");

		public override string ToString() { return location; }
	}

	public class Chartboost
	{
		static readonly HashSet<CBLocation> interstitials = new HashSet<CBLocation>(), videos = new HashSet<CBLocation>();

		/// <summary>Host side: each ad shown, as "interstitial Default" or "rewarded video Default".</summary>
		public static readonly List<string> shown = new List<string>();

		public static event System.Action<CBLocation, int> didCompleteRewardedVideo;

		public static void cacheInterstitial(CBLocation location) { interstitials.Add(location); }

		public static void cacheRewardedVideo(CBLocation location) { videos.Add(location); }

		/// <summary>Shows a cached interstitial and uses up the cache; with nothing cached, nothing shows.</summary>
		public static void showInterstitial(CBLocation location)
		{
			if (interstitials.Remove(location)) Show("interstitial " + location);
		}

		public static void showRewardedVideo(CBLocation location)
		{
			if (!videos.Remove(location)) return;
			Show("rewarded video " + location);
			// The stand-in has no dashboard to set a reward amount, so it reports none.
			Engine.Later(() => didCompleteRewardedVideo?.Invoke(location, 0));
		}

		static void Show(string ad)
		{
			shown.Add(ad);
			System.Console.WriteLine("Chartboost: " + ad);
		}

		internal static void Reset()
		{
			interstitials.Clear();
			videos.Clear();
			shown.Clear();
			didCompleteRewardedVideo = null;
		}
	}
}
