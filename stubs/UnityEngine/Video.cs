// Stands in for the Unity engine's video player: playback time follows the frame clock.
namespace UnityEngine.Video
{
    public class VideoClip : Object
    {
        public double length { get; set; }
        public ulong frameCount { get; set; }
        public double frameRate { get; set; }
    }

    public class VideoPlayer : MonoBehaviour
    {
        VideoClip m_Clip;

        public VideoClip clip
        {
            get => m_Clip;
            set
            {
                if (value != m_Clip) Stop();
                m_Clip = value;
            }
        }

        public bool isPlaying { get; private set; }
        public bool isPaused { get; private set; }
        /// <summary>
        /// True as soon as a clip is set; Unity's player is prepared only after Prepare or Play has
        /// loaded the clip.
        /// </summary>
        public bool isPrepared => clip != null;
        public bool isLooping { get; set; }
        public double time { get; set; }
        public long frame => (long)(time * frameRate);
        public ulong frameCount => clip == null ? 0 : clip.frameCount;
        public float frameRate => clip == null ? 0 : (float)clip.frameRate;

        public void Play()
        {
            if (clip == null) return;
            isPlaying = true;
            isPaused = false;
        }

        public void Pause()
        {
            if (!isPlaying) return;
            isPlaying = false;
            isPaused = true;
        }

        public void Stop()
        {
            isPlaying = isPaused = false;
            time = 0;
        }

        /// <summary>Playback stops at the clip's end unless it loops.</summary>
        void Update()
        {
            if (!isPlaying) return;
            time += FrameLoop.deltaTime;
            if (time < clip.length) return;
            if (isLooping) time -= clip.length;
            else Stop();
        }
    }
}
