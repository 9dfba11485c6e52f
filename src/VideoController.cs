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
    /// Length in whole seconds, truncated: 750 frames at 30 fps gives 25, and 745 frames gives
    /// 24.83, stored as 24.
    /// </summary>
    public ulong Duration
    {
        get { return (ulong)(video.frameCount / video.frameRate); }
    }

    /// <summary>
    /// Playback time divided by whole-second Duration, e.g. 12 s of a 24 s clip gives 0.5. With a
    /// Duration of 0 the division gives infinity or NaN.
    /// </summary>
    public double NTime
    {
        get
        {
            return Time / Duration;
        }
    }

    /// <summary>
    /// Exact clip length over the truncated Duration, e.g. 24.83 / 24 ≈ 1.03. The result is at
    /// least 1 when Duration is above 0.
    /// </summary>
    public double TotalDuration
    {
        get
        {
            return video.clip.length / (double)Duration;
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
        // Replaces any player assigned in the Inspector with this GameObject's VideoPlayer.
        // Members used before Start run against the field's earlier value.
        video = GetComponent<VideoPlayer>();
    }
}
