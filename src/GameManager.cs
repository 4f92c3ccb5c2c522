using UnityEngine;

/// <summary>
/// Game state shared between scenes: the score the menu seeds for a level, and the pause and
/// health that the level scripts read.
/// </summary>
[System.Serializable]
public class GameManager : MonoBehaviour
{
	[System.NonSerialized]
	public static int score;
	[System.NonSerialized]
	public static bool isPause;
	[System.NonSerialized]
	public static float currentHealth;
}
