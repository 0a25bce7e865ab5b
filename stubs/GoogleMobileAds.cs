// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api): no ad network is reached. An ad
// is loaded as soon as it is asked for; showing it prints a line, counts it and uses it up.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class InterstitialAd
	{
		/// <summary>
		/// How many interstitials have been shown.
		/// </summary>
		public static int shown;

		readonly string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void Show ()
		{
			if (loaded) {
				loaded = false;
				shown++;
				Debug.Log ("Interstitial shown: " + adUnitId);
			}
		}
	}
}
