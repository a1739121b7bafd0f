/*
 * Each left click is turned into a raycast from cam1, and a MouseDown message goes to whatever
 * collider is hit. On an object carrying this script, that message toggles the traffic light
 * between green and red. The static signal field holds the state for other scripts.
 */
using UnityEngine;

public class stopcar : MonoBehaviour {
	public static bool signal;
	public int num;
	public Camera cam1;
	public GameObject signal_red;
	public GameObject signal_green;
	public static GameObject explosion;
	public AudioClip accident_sound;
	public AudioClip break_sound;
	public GameObject maincamera;
	public GameObject score_var;
	public GameObject traffic_jam_page;	
	public AudioClip signal_sound;	
	public AudioClip background;
	public GameObject crash_band;
	public GameObject playsound;
	void Awake()
	{
		// Looked up in Awake so it is found before Start deactivates it. GameObject.Find does not
		// return inactive objects.
		explosion = GameObject.Find ("explosion");
	}
	// Use this for initialization
	void Start () 
	{
		signal = true;
		signal_red.renderer.enabled = false;
		num = 0;
		explosion.SetActive(false);
		traffic_jam_page.SetActive(false);
	}
	
	void MouseDown() 
	{
		maincamera.GetComponent<AudioSource>().clip = signal_sound;
		maincamera.GetComponent<AudioSource>().Play();
		// Red to green: reset num so the next click can turn the light red again.
		if (signal == false)
		{
			signal_red.renderer.enabled = false;
			signal_green.renderer.enabled = true ;
			num = 0;
			signal = true;
		}
		else
		{
			// num is 1 while red and is reset to 0 when the light turns green.
			if (num == 0)
			{
				signal_red.renderer.enabled = true;
				signal_green.renderer.enabled = false ;
				signal = false;
				num = 1;
				// Turning red clears playercar's shared count.
				if(playercar.count>0)
				{
					playercar.count = 0;
				}
			}
		}
	}

	void Update () {
	
			if (Input.GetMouseButtonDown(0)) 
			{
				Ray ray = cam1.ScreenPointToRay(Input.mousePosition);
				RaycastHit hit;
				if (Physics.Raycast(ray, out hit, 1000)) 
				{
					// DontRequireReceiver lets clicks on colliders without a MouseDown method pass
					// silently.
					hit.collider.SendMessage("MouseDown",SendMessageOptions.DontRequireReceiver);
				}
			}
	
	}
}
