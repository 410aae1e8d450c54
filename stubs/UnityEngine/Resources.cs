// Stand-in for Unity's Resources (engine not available here): text assets are the JSON files shipped beside the build.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		public static T Load<T> (string path) where T : Object
		{
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", path + ".json");
			if (typeof (T) != typeof (TextAsset) || !File.Exists (file)) return null;
			return (T)(Object)new TextAsset (File.ReadAllText (file)) { name = Path.GetFileName (path) };
		}
	}
}
