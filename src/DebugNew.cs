/*
 * Discards log messages: each method ignores its argument and does nothing.
 */
using UnityEngine;

public static class DebugNew
{
    public static void Log(System.Object msg)
    {
    }

    public static void LogError(System.Object msg)
    {
    }

    public static void LogWarning(System.Object msg)
    {
    }
}
