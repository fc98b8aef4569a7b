// Stand-in for the Unity engine: sound, animation, camera and textures. Nothing is heard or drawn;
// each keeps the state that the scripts set and read.
namespace UnityEngine {
	public class AudioSource : Behaviour {
		public bool mute;

		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}
	}

	public class AnimationClip : Object {
		public float length;
	}

	public class Animation : Behaviour {
		public AnimationClip clip;

		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}
	}

	public class Camera : Behaviour {
		public float fieldOfView = 60f;
	}

	public class Texture : Object {
	}
}
