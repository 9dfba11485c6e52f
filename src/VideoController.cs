using UnityEngine;
using UnityEngine.Video;

public class VideoController : MonoBehaviour
{
    public VideoPlayer video;

    public bool IsPlaying
    {
        get
        {
            return video.isPlaying;
        }
    }

    public bool IsPrepared
    {
        get
        {
            return video.isPrepared;
        }
    }

    public bool IsLooping
    {
        get
        {
            return video.isLooping;
        }
    }

    public bool IsPaused
    {
        get
        {
            return video.isPaused;
        }
    }

    public bool IsDone()
    {
        // The frame index is cast to float for the comparison. A clip with zero frames counts as
        // done at once.
        if (video.frame < (float)video.frameCount)
        {
            return false;
        }

        return true;
    }

    public float Frame
    {
        get
        {
            return video.frame;
        }
    }

    public float FrameCount
    {
        get
        {
            return video.frameCount;
        }
    }

    public double Time
    {
        get
        {
            return video.time;
        }
    }

    /// <summary>
    /// Length in seconds: 750 frames at 30 fps gives 25, and 745 frames gives 24.83.
    /// </summary>
    public double Duration
    {
        get { return video.frameCount / video.frameRate; }
    }

    /// <summary>
    /// Playback time divided by Duration, e.g. 12 s of a 24 s clip gives 0.5.
    /// </summary>
    public double NTime
    {
        get
        {
            return Time / Duration;
        }
    }

    /// <summary>
    /// Clip length over Duration, the value NTime reaches at the clip's end: 1 when the clip's
    /// length matches its frames.
    /// </summary>
    public double TotalDuration
    {
        get
        {
            return video.clip.length / Duration;
        }
    }

    public void AddVideo(VideoClip clip)
    {
        video.clip = clip;
    }

    public VideoClip GetClip
    {
        get { return video.clip; }
    }

    public void PlayVideo()
    {
        video.Play();
    }

    public void PauseVideo()
    {
        video.Pause();
    }

    public void StopVideo()
    {
        video.Stop();
    }

    // Use this for initialization
    void Start ()
    {
        // Keeps the player assigned in the Inspector; without one, uses this GameObject's
        // VideoPlayer.
        if (video == null) video = GetComponent<VideoPlayer>();
    }
}
