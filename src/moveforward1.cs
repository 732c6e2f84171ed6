using UnityEngine;

/// <summary>
/// Same motion as moveforward, but logs x every frame while it runs.
/// </summary>
public class moveforward1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.position.x<-10)
		{
			transform.Translate(2f*Time.deltaTime,0,0);
		}
		Debug.Log(transform.position.x);
	}
}
