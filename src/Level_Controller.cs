/*
 * Sets up the scene for one of ten levels when it starts, using the integer stored under the
 * PlayerPrefs key "Levels". For the matching level it moves the player onto that level's spawn
 * point and writes the level's time_Limit and animal values into static fields of GUI_Controller1.
 * It then activates that level's animal group and deactivates the other nine groups and the other
 * nine spawn points. All the work happens once in Start and Update is empty, so a change to the
 * stored level has no effect until a new instance of this component starts.
 */
using UnityEngine;
public class Level_Controller : MonoBehaviour {
	/// <summary>
	/// Ten spawn points, ten animal groups and the player, paired by level number. Whichever branch
	/// of Start runs dereferences all twenty-one, reading the chosen spawn point's transform and
	/// switching the rest, so every reference must be assigned or Start throws.
	/// </summary>
	public GameObject level1playerPoint,level2playerPoint,level3playerPoint,level4playerPoint,level5playerPoint,level6playerPoint,level7playerPoint,level8playerPoint,level9playerPoint,level10playerPoint,level1animals,level2animals,level3animals,level4animals,level5animals,level6animals,level7animals,level8animals,level9animals,level10animals,player;
	public float originalWidth = 1024f;
	public float originalHeight = 768f; 

	/// <summary>
	/// The ten if statements are separate but mutually exclusive, because the stored value cannot
	/// change during Start. Values outside 1 to 10 match no branch, including the 0 that
	/// PlayerPrefs.GetInt returns when the key has never been set. In that case the player keeps
	/// its scene pose, every group keeps its scene active state, and GUI_Controller1 keeps whatever
	/// values it already holds.
	/// </summary>
	void Start () {

		// Level 1 writes 30 to time_Limit and 2 to animal. Every branch follows this pattern and
		// differs only in the group it activates, the spawn point it leaves alone and these two
		// numbers. For levels 1 to 10 the pairs are 30/2, 30/3, 35/4, 30/3, 30/3, 50/4, 50/5,
		// 30/2, 30/3 and 25/8.
		if(PlayerPrefs.GetInt("Levels") == 1){
			// Both position and rotation are copied, so the player faces the way the spawn point
			// faces as well as standing on it.
			player.transform.position = level1playerPoint.transform.position;
			player.transform.rotation = level1playerPoint.transform.rotation;
			GUI_Controller1.time_Limit = 30;
			GUI_Controller1.animal = 2;
			level1animals.SetActive(true);
			level2animals.SetActive(false);
			level3animals.SetActive(false);
			level4animals.SetActive(false);
			level5animals.SetActive(false);
			level6animals.SetActive(false);
			level7animals.SetActive(false);
			level8animals.SetActive(false);
			level9animals.SetActive(false);
			level10animals.SetActive(false);
			// Levels 1 to 5 and 10 activate the player here, while levels 6 to 9 deactivate it
			// instead.
			player.SetActive(true);
			// The chosen level's own spawn point is the one left out of this list, so it keeps
			// whatever active state it had in the scene. Only its transform is read.
			level2playerPoint.SetActive(false);
			level3playerPoint.SetActive(false);
			level4playerPoint.SetActive(false);
			level5playerPoint.SetActive(false);
			level6playerPoint.SetActive(false);
			level8playerPoint.SetActive(false);
			level9playerPoint.SetActive(false);
			level7playerPoint.SetActive(false);
			level10playerPoint.SetActive(false);
		}
		if(PlayerPrefs.GetInt("Levels") == 2){
			player.transform.position = level2playerPoint.transform.position;
			player.transform.rotation = level2playerPoint.transform.rotation;
			GUI_Controller1.time_Limit = 30;
			GUI_Controller1.animal = 3; 
			level1animals.SetActive(false);
			level2animals.SetActive(true);
			level3animals.SetActive(false);
			level4animals.SetActive(false);
			level5animals.SetActive(false);
			level6animals.SetActive(false);
			level7animals.SetActive(false);
			level8animals.SetActive(false);
			level9animals.SetActive(false);
			level10animals.SetActive(false);
			player.SetActive(true);
			level1playerPoint.SetActive(false);
			level3playerPoint.SetActive(false);
			level4playerPoint.SetActive(false);
			level5playerPoint.SetActive(false);
			level6playerPoint.SetActive(false);
			level8playerPoint.SetActive(false);
			level9playerPoint.SetActive(false);
			level7playerPoint.SetActive(false);
			level10playerPoint.SetActive(false);
		}
		// Level 3 switches the objects first and moves the player last. The order makes no
		// difference, because setting a transform works the same on an active or an inactive
		// object.
		if(PlayerPrefs.GetInt("Levels") == 3){
			level1animals.SetActive(false);
			level2animals.SetActive(false);
			level3animals.SetActive(true);
			level4animals.SetActive(false);
			level5animals.SetActive(false);
			level6animals.SetActive(false);
			level7animals.SetActive(false);
			level8animals.SetActive(false);
			level9animals.SetActive(false);
			level10animals.SetActive(false);
			player.SetActive(true);
			level2playerPoint.SetActive(false);
			level1playerPoint.SetActive(false);
			level4playerPoint.SetActive(false);
			level5playerPoint.SetActive(false);
			level6playerPoint.SetActive(false);
			level8playerPoint.SetActive(false);
			level9playerPoint.SetActive(false);
			level7playerPoint.SetActive(false);
			level10playerPoint.SetActive(false);
			player.transform.position = level3playerPoint.transform.position;
			player.transform.rotation = level3playerPoint.transform.rotation;
			GUI_Controller1.time_Limit = 35;
			GUI_Controller1.animal = 4; 
		}
		// From level 4 on, each branch moves the player and sets the two numbers before switching
		// any object. The steps are otherwise the same as level 1, applied to this level's
		// objects.
		if(PlayerPrefs.GetInt("Levels") == 4){player.transform.position = level4playerPoint.transform.position;
			player.transform.rotation = level4playerPoint.transform.rotation;
			GUI_Controller1.time_Limit = 30;
			GUI_Controller1.animal = 3; 
			level1animals.SetActive(false);
			level2animals.SetActive(false);
			level3animals.SetActive(false);
			level4animals.SetActive(true);
			level5animals.SetActive(false);
			level6animals.SetActive(false);
			level7animals.SetActive(false);
			level8animals.SetActive(false);
			level9animals.SetActive(false);
			level10animals.SetActive(false);
			player.SetActive(true);
			level2playerPoint.SetActive(false);
			level3playerPoint.SetActive(false);
			level1playerPoint.SetActive(false);
			level5playerPoint.SetActive(false);
			level6playerPoint.SetActive(false);
			level8playerPoint.SetActive(false);
			level9playerPoint.SetActive(false);
			level7playerPoint.SetActive(false);
			level10playerPoint.SetActive(false);}
		if(PlayerPrefs.GetInt("Levels") == 5){player.transform.position = level5playerPoint.transform.position;
			player.transform.rotation = level5playerPoint.transform.rotation;
			GUI_Controller1.time_Limit = 30;
			GUI_Controller1.animal = 3; 
			level1animals.SetActive(false);
			level2animals.SetActive(false);
			level3animals.SetActive(false);
			level4animals.SetActive(false);
			level5animals.SetActive(true);
			level6animals.SetActive(false);
			level7animals.SetActive(false);
			level8animals.SetActive(false);
			level9animals.SetActive(false);
			level10animals.SetActive(false);
			player.SetActive(true);
			level2playerPoint.SetActive(false);
			level3playerPoint.SetActive(false);
			level4playerPoint.SetActive(false);
			level1playerPoint.SetActive(false);
			level6playerPoint.SetActive(false);
			level8playerPoint.SetActive(false);
			level9playerPoint.SetActive(false);
			level7playerPoint.SetActive(false);
			level10playerPoint.SetActive(false);}
		if(PlayerPrefs.GetInt("Levels") == 6){player.transform.position = level6playerPoint.transform.position;
			player.transform.rotation = level6playerPoint.transform.rotation;
			GUI_Controller1.time_Limit = 50;
			GUI_Controller1.animal = 4; 
			// For levels 6 to 9 the player is placed on the spawn point and then deactivated, so
			// after Start it holds that pose but is inactive.
			player.SetActive(false);
			level1animals.SetActive(false);
			level2animals.SetActive(false);
			level3animals.SetActive(false);
			level4animals.SetActive(false);
			level5animals.SetActive(false);
			level6animals.SetActive(true);
			level7animals.SetActive(false);
			level8animals.SetActive(false);
			level9animals.SetActive(false);
			level10animals.SetActive(false);
			level2playerPoint.SetActive(false);
			level3playerPoint.SetActive(false);
			level4playerPoint.SetActive(false);
			level5playerPoint.SetActive(false);
			level1playerPoint.SetActive(false);
			level8playerPoint.SetActive(false);
			level9playerPoint.SetActive(false);
			level7playerPoint.SetActive(false);
			level10playerPoint.SetActive(false);}
		if(PlayerPrefs.GetInt("Levels") == 7){player.transform.position = level7playerPoint.transform.position;
			player.transform.rotation = level7playerPoint.transform.rotation;
			GUI_Controller1.time_Limit = 50;
			GUI_Controller1.animal = 5; 
			player.SetActive(false);
			level1animals.SetActive(false);
			level2animals.SetActive(false);
			level3animals.SetActive(false);
			level4animals.SetActive(false);
			level5animals.SetActive(false);
			level6animals.SetActive(false);
			level7animals.SetActive(true);
			level8animals.SetActive(false);
			level9animals.SetActive(false);
			level10animals.SetActive(false);
			level2playerPoint.SetActive(false);
			level3playerPoint.SetActive(false);
			level4playerPoint.SetActive(false);
			level5playerPoint.SetActive(false);
			level6playerPoint.SetActive(false);
			level8playerPoint.SetActive(false);
			level9playerPoint.SetActive(false);
			level1playerPoint.SetActive(false);
			level10playerPoint.SetActive(false);}
		if(PlayerPrefs.GetInt("Levels") == 8){player.transform.position = level8playerPoint.transform.position;
			player.transform.rotation = level8playerPoint.transform.rotation;
			GUI_Controller1.time_Limit = 30;
			GUI_Controller1.animal = 2; 
			player.SetActive(false);
			level1animals.SetActive(false);
			level2animals.SetActive(false);
			level3animals.SetActive(false);
			level4animals.SetActive(false);
			level5animals.SetActive(false);
			level6animals.SetActive(false);
			level7animals.SetActive(false);
			level8animals.SetActive(true);
			level9animals.SetActive(false);
			level10animals.SetActive(false);
			level2playerPoint.SetActive(false);
			level3playerPoint.SetActive(false);
			level4playerPoint.SetActive(false);
			level5playerPoint.SetActive(false);
			level6playerPoint.SetActive(false);
			level1playerPoint.SetActive(false);
			level9playerPoint.SetActive(false);
			level7playerPoint.SetActive(false);
			level10playerPoint.SetActive(false);}
		if(PlayerPrefs.GetInt("Levels") == 9){player.transform.position = level9playerPoint.transform.position;
			player.transform.rotation = level9playerPoint.transform.rotation;
			GUI_Controller1.time_Limit = 30;
			GUI_Controller1.animal = 3; 
			player.SetActive(false);
			level1animals.SetActive(false);
			level2animals.SetActive(false);
			level3animals.SetActive(false);
			level4animals.SetActive(false);
			level5animals.SetActive(false);
			level6animals.SetActive(false);
			level7animals.SetActive(false);
			level8animals.SetActive(false);
			level9animals.SetActive(true);
			level10animals.SetActive(false);
			level2playerPoint.SetActive(false);
			level3playerPoint.SetActive(false);
			level4playerPoint.SetActive(false);
			level5playerPoint.SetActive(false);
			level6playerPoint.SetActive(false);
			level8playerPoint.SetActive(false);
			level1playerPoint.SetActive(false);
			level7playerPoint.SetActive(false);
			level10playerPoint.SetActive(false);}
		// Level 10 has the shortest time_Limit (25) and the largest animal value (8) of the ten
		// levels, and like levels 1 to 5 it activates the player.
		if(PlayerPrefs.GetInt("Levels") == 10){player.transform.position = level10playerPoint.transform.position;
			player.transform.rotation = level10playerPoint.transform.rotation;
			GUI_Controller1.time_Limit = 25;
			GUI_Controller1.animal = 8;
			player.SetActive(true);
			level1animals.SetActive(false);
			level2animals.SetActive(false);
			level3animals.SetActive(false);
			level4animals.SetActive(false);
			level5animals.SetActive(false);
			level6animals.SetActive(false);
			level7animals.SetActive(false);
			level8animals.SetActive(false);
			level9animals.SetActive(false);
			level10animals.SetActive(true);
			level2playerPoint.SetActive(false);
			level3playerPoint.SetActive(false);
			level4playerPoint.SetActive(false);
			level5playerPoint.SetActive(false);
			level6playerPoint.SetActive(false);
			level8playerPoint.SetActive(false);
			level9playerPoint.SetActive(false);
			level7playerPoint.SetActive(false);
			level1playerPoint.SetActive(false);}
	}
	
	/// <summary>
	/// Empty, because all level setup is one-time work in Start.
	/// </summary>
	void Update () {
	}
}
