using UnityEngine;

/// <summary>
/// Counts the frames of each second of game time.
/// </summary>
public class fps : MonoBehaviour
{
    public int m_CurrentFps;
    private int 帧数;
    private float 开始;

    void Update()
    {
        帧数++;
        if (Time.time - 开始 >= 1f)
        {
            m_CurrentFps = 帧数;
            帧数 = 0;
            开始 = Time.time;
        }
    }
}
