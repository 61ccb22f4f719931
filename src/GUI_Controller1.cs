using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// The round: counts time_Limit down and ends the level, cleared once killed reaches animal, or
/// game over when an eagle sets gameover or the time runs out. Either end sets gamgui, which holds
/// every bird. Level_Controller writes time_Limit and animal.
/// </summary>
public class GUI_Controller1 : MonoBehaviour {
	public static float time_Limit;
	public static int animal, killed;
	public static bool gamgui, dir, gameover;
	public Text timeText, killsText, resultText;

	void Start () {
		// These are static, so they carry over between scene loads and each round starts them anew.
		killed = 0;
		gamgui = false;
		dir = false;
		gameover = false;
		Hit_Body.name = string.Empty;
	}

	void Update () {
		if(!gamgui){
			time_Limit -= Time.deltaTime;
			if(killed >= animal){
				resultText.text = "Level complete";
				gamgui = true;
			}
			else if(gameover || time_Limit <= 0){
				resultText.text = "Game over";
				gamgui = true;
			}
		}
		timeText.text = "Time " + System.Math.Max(time_Limit, 0).ToString("0");
		killsText.text = "Kills " + killed + " of " + animal;
	}
}
