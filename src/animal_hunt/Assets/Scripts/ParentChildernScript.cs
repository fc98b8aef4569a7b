using UnityEngine;

public class ParentChildernScript : MonoBehaviour {

	private GameObject parent;

	/// <summary>
	/// Needs a parent at Awake or it throws. After unparenting, only the position is copied, never
	/// rotation or scale.
	/// </summary>
	void Awake() {

		//Finds the parent game object of this object
		parent = transform.parent.gameObject;
		//Assigns a parent to compare position while removing the parenting. Created to stop the sound to accumulatively change.
		transform.parent = null;
	}

	void Update() {

		//changes transform position of sound object to the same of the parent its attached to. This makes it so the sound is in the 3d space of that object.
		transform.position = parent.transform.position;

	}
}
