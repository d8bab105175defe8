// Stand-in for the Android device: the Java classes that ImmersiveMode names, in .NET.
using System.Collections.Generic;
using UnityEngine;

namespace android.os
{
    public class Build
    {
        public class VERSION
        {
            /// <summary>
            /// Writable here; Android's is final.
            /// </summary>
            public static int SDK_INT;
        }
    }

    public class SystemProperties
    {
        public static readonly Dictionary<string, string> properties = new Dictionary<string, string>();

        public static string get(string key, string def)
        {
            return properties.GetValueOrDefault(key, def);
        }
    }
}

namespace com.unity3d.player
{
    public class UnityPlayer
    {
        public static UnityPlayerActivity currentActivity = new UnityPlayerActivity();
    }

    // The activity, its window and its decor view, in one
    public class UnityPlayerActivity
    {
        private int m_systemUiVisibility;

        public void runOnUiThread(AndroidJavaRunnable runnable)
        {
            // Runs at once on the calling thread; Android posts it to the UI thread unless it is
            // called there.
            runnable();
        }

        public UnityPlayerActivity getWindow()
        {
            return this;
        }

        public UnityPlayerActivity getDecorView()
        {
            return this;
        }

        public int getSystemUiVisibility()
        {
            return m_systemUiVisibility;
        }

        public void setSystemUiVisibility(int visibility)
        {
            m_systemUiVisibility = visibility;
        }
    }
}
