// A plain stand-in for the Unity engine: an audio source that plays nothing and only keeps its
// state.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float pitch = 1;
        public bool isPlaying;
        // Host's side: the clip that PlayOneShot played last.
        public AudioClip oneShot;

        public void Play()
        {
            isPlaying = true;
        }

        public void PlayDelayed(float delay)
        {
            isPlaying = true;
        }

        public void Pause()
        {
            isPlaying = false;
        }

        public void PlayOneShot(AudioClip clip)
        {
            oneShot = clip;
        }
    }
}
