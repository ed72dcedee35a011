// Stand-in for Unity's linking of the iOS StoreKit plug-in: maps "__Internal" to the stand-in
// library built from StoreKit.c, and hands it a UnitySendMessage that reaches the scene.
using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using UnityEngine;

static class StoreKitLoader {
	delegate void UnitySendMessageFunc(string objectName, string methodName, string message);
	delegate void SetUnitySendMessage(UnitySendMessageFunc sendMessage);

	// Kept alive for as long as the library may call it.
	static readonly UnitySendMessageFunc sendMessage = UnitySendMessage;

	[ModuleInitializer]
	internal static void Init() {
		NativeLibrary.SetDllImportResolver(typeof(StoreKitLoader).Assembly, Resolve);
	}

	static IntPtr Resolve(string libraryName, Assembly assembly, DllImportSearchPath? searchPath) {
		if (libraryName != "__Internal") return IntPtr.Zero;
		IntPtr library = NativeLibrary.Load(Path.Combine(Path.GetDirectoryName(assembly.Location), "libstorekit.so"));
		Marshal.GetDelegateForFunctionPointer<SetUnitySendMessage>(NativeLibrary.GetExport(library, "_setUnitySendMessage"))(sendMessage);
		return library;
	}

	static void UnitySendMessage(string objectName, string methodName, string message) {
		GameObject target = GameObject.Find(objectName);
		if (target != null) target.SendMessage(methodName, message);
	}
}
