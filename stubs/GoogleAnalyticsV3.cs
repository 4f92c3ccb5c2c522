// Stand-in for Google's analytics plugin for Unity, which is not served: a screen logged is printed.
using System;
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour {
	/// <summary>The component, once one is in the scene.</summary>
	public static GoogleAnalyticsV3 instance;

	public GoogleAnalyticsV3() { instance = this; }

	public void LogScreen(string title) { Console.WriteLine("analytics screen " + title); }
}
