/*
 * Singleton that sends replay analytics through Dispatcher, while its recording start and stop
 * calls return false.
 */
using UnityEngine;
using Core.Utils;
using Core.Analytics;

public class EveryplayManager : MonoSingleton<EveryplayManager>
{
    protected override void Init()
    {
  
    }

    public bool StartRecording()
    {
        return false;
    }

    public bool StopRecording()
    {
        return false;
    }

    public void ShowRecording()
    {
    }

    public void SendReplayPressedAnalyticEvent(string method)
    {
        Dispatcher.SendEvent("replay_moment_clicked",
            "method", method);
    }

    /// <summary>
    /// Sends the method and the numeric video id as two named Param objects, rather than the
    /// name-value argument form used for the replay event.
    /// </summary>
    public void SendUploadAnalyticEvent(string method, int videoID)
    {
        Dispatcher.SendEvent("replay_moment_shared",
            new Dispatcher.Param() { name = "method", value = method},
            new Dispatcher.Param() { name = "video_id", value = videoID });
    }
}
