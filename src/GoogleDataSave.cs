using UnityEngine;

public class GoogleDataSave : MonoBehaviour {
    /// <summary>
    /// Scans every installed package through the Android PackageManager and needs an exact,
    /// case-sensitive name match. It returns false when the list is empty.
    /// </summary>
    private static bool checkPackageAppIsPresent(string package)
    {

        using AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        using AndroidJavaObject ca = up.GetStatic<AndroidJavaObject>("currentActivity");
        using AndroidJavaObject pm = ca.Call<AndroidJavaObject>("getPackageManager");
        using AndroidJavaObject installedPackages = pm.Call<AndroidJavaObject>("getInstalledPackages", 0);
        int size = installedPackages.Call<int>("size");
        for (int i = 0; i < size; i++)
        {
            using AndroidJavaObject jo = installedPackages.Call<AndroidJavaObject>("get", i);
            string packageNew = jo.Get<string>("packageName");
            if (packageNew.CompareTo(package) == 0)
            {
                return true;
            }
        }
        return false;
    }

    public static void OpenFacebookPage()
    {
        // Opens the page in the native app when it is installed, otherwise in the browser.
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
