/*
 * Preloads a StartApp ad; when Escape is released and StartApp's back-press handler returns false,
 * the app quits.
 */
using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour
{
	void Start()
	{
		StartApp.StartAppWrapper.loadAd();
	}
	void Update()
	{
		
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			
			if(!StartApp.StartAppWrapper.onBackPressed(gameObject.name))
			{
				exit();
			}
		}
	}
	
	void exit()
	{
		Application.Quit();
	}
}
