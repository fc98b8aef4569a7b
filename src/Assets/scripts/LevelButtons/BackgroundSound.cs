using UnityEngine;

public class BackgroundSound : MonoBehaviour {


	/// <summary>
	/// 0 means music is playing and 1 means muted. It is static, so UI's Sound toggle keeps its
	/// state across scenes.
	/// </summary>
	public static int muted = 0;
	void Awake () { 

		// Kept across scene loads, so a third copy found here destroys itself.
		DontDestroyOnLoad (gameObject);
		
		if(FindObjectsOfType<BackgroundSound>().Length > 2){
			Destroy (gameObject);	}	
	}
	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
