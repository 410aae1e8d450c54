// Stand-in for Unity's AndroidJavaObject (engine not available here): the device stand-in, whose "android_id" is made from this machine's name.
using System;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaObject (string className) { this.className = className; }

		public T GetStatic<T> (string fieldName) => Answer<T> (fieldName);

		public T Call<T> (string methodName, params object [] args) => Answer<T> (methodName, args);

		public T CallStatic<T> (string methodName, params object [] args) => Answer<T> (methodName, args);

		// Java objects answer further stand-ins; Settings.Secure.getString(resolver, "android_id") answers the device id.
		T Answer<T> (string member, params object [] args)
		{
			if (typeof (T) == typeof (AndroidJavaObject)) return (T)(object)new AndroidJavaObject (className + "." + member);
			if (typeof (T) == typeof (string) && member == "getString" && args.Length > 0 && "android_id".Equals (args [args.Length - 1])) {
				byte [] hash = SHA256.HashData (Encoding.UTF8.GetBytes (Environment.MachineName));
				return (T)(object)Convert.ToHexString (hash, 0, 8).ToLowerInvariant ();
			}
			return default;
		}
	}
}
