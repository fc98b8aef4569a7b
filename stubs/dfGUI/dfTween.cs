// Stand-in for the Daikon Forge GUI: tweens. Nothing moves; a tween reports that it plays once started.
using System.Collections.Generic;
using UnityEngine;

public class dfTweenVector3 : MonoBehaviour {
	public bool IsPlaying { get; private set; }

	public void Play() {
		IsPlaying = true;
	}
}

public class dfTweenGroup : MonoBehaviour {
	public List<dfTweenVector3> Tweens = new List<dfTweenVector3>();
}
