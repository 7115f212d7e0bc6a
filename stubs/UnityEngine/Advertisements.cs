// Stand-in for the Unity engine's advertising service: it shows no ad and answers the result
// callback at once with Result, which is Finished unless a test sets it.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static ShowResult Result = ShowResult.Finished;

		public static void Show(ShowOptions options)
		{
			Engine.Log.Add("ad: " + Result);
			options?.resultCallback?.Invoke(Result);
		}
	}
}
