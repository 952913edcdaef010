// Stand-in for the Unity Ads service (UnityEngine.Advertisements): no ads run here.
// A video "plays" at once and ends with NextResult (Finished unless a try sets another).
using System;

namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static ShowResult NextResult = ShowResult.Finished;
		static bool initialized;

		public static bool isSupported { get { return true; } }

		public static void Initialize(string gameId, bool testMode){
			initialized = true;
			Debug.Log("Ads: initialized " + gameId);
		}

		public static bool IsReady(){
			return initialized;
		}

		public static void Show(string placementId, ShowOptions options){
			Debug.Log("Ads: video shown, " + NextResult);
			if(options != null && options.resultCallback != null){
				options.resultCallback(NextResult);
			}
		}
	}

	public class ShowOptions {
		public Action<ShowResult> resultCallback;
	}

	public enum ShowResult {
		Failed,
		Skipped,
		Finished
	}
}
