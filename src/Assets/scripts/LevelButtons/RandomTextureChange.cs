/*
 * Runs an endless 12-second cycle on two sprites. It puts a random texture on sprite 0, waits one
 * second, then plays sprite 0's first tween and sprite 1's second tween, and waits five seconds.
 * It then repeats the same steps with the two sprites swapped. Each sprite needs a dfTweenGroup
 * with at least two tweens.
 */
using UnityEngine;
using System.Collections;

public class RandomTextureChange : MonoBehaviour {

public Texture[] textures;
public dfTextureSprite[] sprite;
	// Use this for initialization
	void Start () {
		StartCoroutine(changeTexture());

	}
	
	// Update is called once per frame
	void Update () {
		
	}


	IEnumerator changeTexture(){

		while(true){
			selectTexture(0);
			yield return new WaitForSeconds(1f);
			sprite[0].GetComponent<dfTweenGroup>().Tweens[0].Play();
			sprite[1].GetComponent<dfTweenGroup>().Tweens[1].Play();
			yield return new WaitForSeconds(5f);
			selectTexture(1);
			yield return new WaitForSeconds(1f);
			sprite[1].GetComponent<dfTweenGroup>().Tweens[0].Play();
			sprite[0].GetComponent<dfTweenGroup>().Tweens[1].Play();
			yield return new WaitForSeconds(5f);

		}

	
	}
	void selectTexture(int i){
		// Integer Random.Range excludes the upper bound, giving 0 to 6, so textures needs at least
		// seven entries.
		int rand = Random.Range(0,7);
		sprite[i].GetComponent<dfTextureSprite>().Texture = textures[rand];


	}
}
