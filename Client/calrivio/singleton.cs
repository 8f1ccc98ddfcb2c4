/*
 * Provides three singleton bases, each closed generic type with its own instance. TSingleton
 * builds its instance on the first read of Me. TSingletonX exists only between CreateSingleton and
 * DestroySingleton. TMonoSingleton registers the component in Awake and clears it in OnDestroy, so
 * overrides must call the base.
 */
using UnityEngine;

namespace calrivio {
	public class TSingleton<T> where T : class, new()
	{
		static T ms_instance = null;

		public static T Me
		{
			get {
				if (ms_instance == null) {
				    ms_instance = new T();
				}
				return ms_instance;
			}
		}
	}

	public class TSingletonX<T> where T : class, new()
	{
		static T ms_instace = null;

		static public void CreateSingleton() {
			if (ms_instace == null) {
				ms_instace = new T();
			}
		}

		static public void DestroySingleton() {
			if (ms_instace != null) {
				ms_instace = null;
			}
		}

		static public T Me {
			get {
				return ms_instace;
			}
		}
	}

	public class TMonoSingleton<T> : MonoBehaviour where T : class
	{
		private static T ms_instance = null;

		static public T Me {
			get {
				return ms_instance;
			}
		}

		protected virtual void Awake() {
			ms_instance = this as T;
		}

        protected virtual void OnDestroy() {
			if (ms_instance == (this as T)) {
                ms_instance = null;
            }
		}
	}
}
