/*
 * Every 1.7 seconds, spawns one random player prefab and one random enemy prefab at paired spawn
 * points. The static rnum and count fields are shared with other scripts.
 */
using UnityEngine;

public class playercar : MonoBehaviour
{
	public GameObject[] enemy;
	public GameObject[] player;
	public GameObject[] obj;
	public GameObject[] obj_enemy;
	public static int rnum;
	public static int count;
	void Start () 
	{
		InvokeRepeating("allparts",0.0f,1.7f);
		count = 0;
	}
	
	void allparts()
	{
		rnum = Random.Range(0,10);
		// Range(0,10) gives 0 to 9, and scaling by 0.1 before rounding leaves rnum at 0 or 1. It
		// picks the same index in obj and obj_enemy, so both arrays need two points.
		rnum = Mathf.RoundToInt(rnum * 0.1f);
		// Random.Range(0,5) returns 0 to 4, so player and enemy each need at least five prefabs.
		Instantiate(player[Random.Range(0,5)], obj[rnum].transform.position ,Quaternion.identity);
		Instantiate(enemy[Random.Range(0,5)], obj_enemy[rnum].transform.position ,Quaternion.identity);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
