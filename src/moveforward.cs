using UnityEngine;

/// <summary>
/// Moves the object right at 2 units per second until its x reaches -10, then stops.
/// </summary>
public class moveforward : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.position.x<-10)
		{
			transform.Translate(2f*Time.deltaTime,0,0);
		}
	}
}
