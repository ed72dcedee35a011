/*
 * Opens a social page, using the installed app's deep link when Android's package manager lists
 * the target package and falling back to a web URL otherwise. The package check walks the whole
 * installed-package list through Unity's Java bridge.
 */
using UnityEngine;

public class GoogleDataSave : MonoBehaviour {
    private static bool checkPackageAppIsPresent(string package)
    {

        using AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        using AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        using AndroidJavaObject packageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");
        using AndroidJavaObject installedPackages = packageManager.Call<AndroidJavaObject>("getInstalledPackages", 0);
        int size = installedPackages.Call<int>("size");
        for (int i = 0; i < size; i++)
        {
            using AndroidJavaObject packageInfo = installedPackages.Call<AndroidJavaObject>("get", i);
            string packageName = packageInfo.Get<string>("packageName");
            // CompareTo returns 0 only for an exact name match; an empty package list gives false.
            if (packageName.CompareTo(package) == 0)
            {
                return true;
            }
        }
        return false;
    }

    public static void OpenFacebookPage()
    {
        if(checkPackageAppIsPresent("com.facebook.katana"))
        {
            Application.OpenURL("fb://profile/000000000000000");
        }
        else
        {
            Application.OpenURL("http://facebook.com/examplestudio");
        }
    }
}
