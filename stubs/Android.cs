// Stands in for Unity's bridge to Android's Java objects. The only one the game reaches is the
// activity (UnityPlayer.currentActivity), which records each call made on it.
using System.Collections.Generic;

namespace UnityEngine {

	public class AndroidJavaObject {
		public readonly List<(string method, object[] args)> calls = new List<(string, object[])> ();

		public T Call<T> (string methodName, params object[] args) {
			calls.Add ((methodName, args));
			return default (T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) { }

		public T GetStatic<T> (string fieldName) {
			if (fieldName != "currentActivity")
				throw new System.ArgumentException ("no such static field: " + fieldName);
			return (T) (object) Host.activity;
		}
	}
}
