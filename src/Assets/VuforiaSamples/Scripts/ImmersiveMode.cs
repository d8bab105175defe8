/*
 * Hides the Android system bars. Start reads the API level and runtime library once into fields.
 * Immersive checks those fields and posts ImmersiveModeRunable to the activity's UI thread, and
 * each regain of focus repeats that post.
 */
using UnityEngine;

public class ImmersiveMode : MonoBehaviour 
{
    /// <summary>
    /// API level from Build.VERSION, read once in Start and compared against 19 in Immersive.
    /// </summary>
    private int m_sdkVersion;
    /// <summary>
    /// True only when the runtime property names libart.so, in which case Immersive does nothing.
    /// </summary>
    private bool m_art;

	void Start()
	{
		using(AndroidJavaClass jcBuildVersion = new AndroidJavaClass("android.os.Build$VERSION"))
		{
			m_sdkVersion = jcBuildVersion.GetStatic<int>("SDK_INT");
		}
		
		using(AndroidJavaClass jcSystemProperties = new AndroidJavaClass("android.os.SystemProperties"))
		{
			// Falls back to libdvm.so when the property is unset, which leaves m_art false.
			string runtime = jcSystemProperties.CallStatic<string>("get", new object[] { "persist.sys.dalvik.vm.lib", "libdvm.so" });
			m_art = (runtime == "libart.so");
		}
		
		///on startup set immersive mode
		Immersive();
	}

	void OnApplicationFocus(bool focus)
	{
		/// set immersive mode again, after the system popups the bars to 
		/// display them (for abount 3 seconds), when returning from a menu
		if(focus)
		{
			Immersive();
		}
	}
	
	private void Immersive()
	{
		///Immersive mode is available since 4.4 = KitKat == API 19
		if(!m_art && m_sdkVersion >= 19)
	    {
	    	using(AndroidJavaClass jcUnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
			{
				using(AndroidJavaObject joOriActivity = jcUnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
				{
				    	// Android view changes must happen on the UI thread, so the flag update is
				    	// posted there.
				    	joOriActivity.Call("runOnUiThread", new AndroidJavaRunnable(ImmersiveModeRunable));
			    }
		    }
	    }
	}
	
	public static void ImmersiveModeRunable()
	{
		using(AndroidJavaClass jcUnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		{
			using(AndroidJavaObject joOriActivity = jcUnityPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
			{
				using(AndroidJavaObject joOriWindow = joOriActivity.Call<AndroidJavaObject>("getWindow"))
				{
					using(AndroidJavaObject joOriDecorView = joOriWindow.Call<AndroidJavaObject>("getDecorView"))
					{
						 int uiOptionsOri = joOriDecorView.Call<int>("getSystemUiVisibility");
						 // ORs bits onto the current value so flags already set are kept; for
						 // example, 0 becomes 4103.
						 int uiOptions = uiOptionsOri | 4096 | 4  | 2  | 1;
						 
						 joOriDecorView.Call("setSystemUiVisibility",  new object[]{uiOptions});
					}
				}
			}
		}
	}
}
