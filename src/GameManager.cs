using UnityEngine;

/// <summary>
/// Keeps the player's progress between rounds: the cars, the level bests and the money.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static GameManager me { get; private set; }
	/// <summary>
	/// me points to the last instance that woke, as in easy.
	/// </summary>
	private void Awake (){
		me = this;
	}
	[System.Serializable]
	public class Car
	{
		public int atk;
		public int def;
		public int level;
		public int nitro;
	}
public Car[]	car;
public int		incar;
public int		inlevel;
public int		money;
	// The best score of each level.
public int[]	lvl;

	/// <summary>
	/// Stores the money and every level's best.
	/// </summary>
	public void saveProgress (){
		PlayerPrefs.SetInt("money", money);
		for (int i = 0; i < lvl.Length; i++) {
			PlayerPrefs.SetInt("lvl" + i, lvl[i]);
		}
	}
}
