// Stand-in for Prime31's Facebook, Etcetera and Play Game Services plugins: nothing is sent.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class PlayGameServices
{
	public static Dictionary<string, long> scores = new Dictionary<string, long>();
	public static void enableDebugLog(bool on) { }
	public static void authenticate() => Debug.Log("PlayGameServices: authenticate");
	public static void submitScore(string boardId, long score) { var k = boardId ?? ""; scores[k] = Math.Max(score, scores.GetValueOrDefault(k, score)); }
	public static void showLeaderboards() { foreach (var s in scores) Debug.Log("PlayGameServices: " + s.Key + " best " + s.Value); }
}

namespace Prime31
{
	public class Facebook
	{
		public static Facebook instance = new Facebook();
		/// <summary>
		/// Calls back at once with a null error and the message as result, posting nothing; the
		/// plugin sends the post to Facebook first.
		/// </summary>
		public void postMessage(string message, Action<string, object> completionHandler) { Debug.Log("Facebook: post " + message); completionHandler?.Invoke(null, message); }
	}

	public static class FacebookAndroid
	{
		public static bool sessionOpenForTest;
		public static void init(bool printDebug) { }
		public static bool isSessionValid() => sessionOpenForTest;
		public static void loginWithReadPermissions(string[] permissions) => Debug.Log("Facebook: login asks " + string.Join(", ", permissions));
	}

	public static class EtceteraAndroid
	{
		public static void showAlert(string title, string message, string button) => Debug.Log("Alert: " + title + ": " + message);
		public static void askForReviewNow(string title, string message, bool isAmazon) => Debug.Log("Review: " + title + ": " + message);
	}

	public static class Utils
	{
		public static void logObject(object o) => Debug.Log(o);
	}
}
