/*
 * Static shortcuts to uLink's server flag and to its network clock in milliseconds.
 */
using UnityEngine;

public static class SparkNetwork
{
    public static bool isServer
    {
        get { return uLink.Network.isServer; }
    }

    /// <summary>
    /// 获取消除物体渲染时间波动后的网络时间
    /// </summary>
    public static ulong fixedNetworkTimeInMillis
    {
        get
        {
            // Subtracts the real time since this frame began plus the game time since the last
            // fixed step; for example, 5000 ms with 8 ms and 12 ms elapsed gives 4980.
            return uLink.Network.timeInMillis - (ulong)Mathf.RoundToInt((Time.time - Time.fixedTime + (Time.realtimeSinceStartup - Time.unscaledTime)) * 1000);
        }
    }

    public static ulong networkTimeInMillis
    {
        get
        {
            return uLink.Network.timeInMillis;
        }
    }
}
