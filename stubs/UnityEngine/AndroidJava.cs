// Stand-in for Unity's bridge to Java on an Android device. There is no device here: the stand-in
// device answers the package queries the game makes from its list of installed packages.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class AndroidJavaObject : IDisposable {
		/// <summary>The stand-in device's installed packages: none on a new device.</summary>
		public static readonly List<string> installedPackages = new List<string>();

		object target;

		public AndroidJavaObject(string className, params object[] args) { target = className; }

		static AndroidJavaObject Wrap(object target) {
			AndroidJavaObject o = new AndroidJavaObject("java.lang.Object");
			o.target = target;
			return o;
		}

		public T Call<T>(string methodName, params object[] args) {
			switch (methodName) {
				case "getPackageManager": return (T)(object)new AndroidJavaObject("android.content.pm.PackageManager");
				case "getInstalledPackages": return (T)(object)Wrap(new List<string>(installedPackages));
				case "size": return (T)(object)((List<string>)target).Count;
				case "get": return (T)(object)Wrap(((List<string>)target)[(int)args[0]]);
			}
			throw new NotSupportedException(methodName);
		}

		public T Get<T>(string fieldName) {
			if (fieldName == "packageName") return (T)target;
			throw new NotSupportedException(fieldName);
		}

		/// <summary>Releases the Java object: here, the stand-in device's answer.</summary>
		public void Dispose() { target = null; }

		public T GetStatic<T>(string fieldName) {
			if (fieldName == "currentActivity") return (T)(object)new AndroidJavaObject("android.app.Activity");
			throw new NotSupportedException(fieldName);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(className) { }
	}
}
