/*
 * Counts trigger entries by Player-tagged colliders and shows the running total on two text
 * meshes.
 */
using UnityEngine;

public class score : MonoBehaviour {
	public GameObject score_txt;
	public static int score1;
	public TextMesh scor_var;
	// Use this for initialization
	void Start () {

	}
	
	void OnTriggerEnter(Collider other) { //measured the score here
		if (other.tag == "Player")
		{
			// score1 is static, so every score trigger adds to one shared total, which is never
			// reset here.
			score1 = score1 + 1;
			score_txt.GetComponent<TextMesh>().text = score1.ToString();
			scor_var.text = score1.ToString();
		}
	}
	void Update () {
	
	}
}
