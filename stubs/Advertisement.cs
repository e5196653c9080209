// Stand-in for the ad service (UnityEngine.Advertisements): no network. Show prints that an
// advert was shown and counts it.
using System;

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static bool isInitialized { get; private set; }
		/// <summary>How many adverts were shown.</summary>
		public static int shown { get; private set; }

		public static void Initialize (string gameId, bool testMode) { isInitialized = true; }

		public static bool IsReady () { return isInitialized; }

		public static void Show () {
			shown++;
			Console.WriteLine("[Advertisement] an advert is shown");
		}
	}
}
