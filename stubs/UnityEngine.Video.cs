// Stand-in for Unity's VideoPlayer and SceneManager.
namespace UnityEngine.Video
{
    public class VideoPlayer
    {
        public delegate void EventHandler(VideoPlayer source);
        public event EventHandler loopPointReached;
        public bool isPlaying;
        public long frame;
        public double time, length;
        /// <summary>
        /// Prepare does nothing in this stub, unlike Unity, which starts preparing the clip.
        /// </summary>
        public void Prepare() { }
        public void Play() => isPlaying = true;
        public void Advance(double seconds) { if ((time += seconds) >= length) { isPlaying = false; loopPointReached?.Invoke(this); } }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static System.Action<int> build;
        public static void LoadScene(int index) { GameObject.scene.Clear(); Time.waiting.Clear(); build(index); }
    }
}
