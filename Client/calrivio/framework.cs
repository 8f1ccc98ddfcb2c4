/*
 * Provides HandleSet, which hands out 32-bit handles to stored values and rejects stale ones, and
 * IEventArgs, a bag of named values for events. A handle packs a slot index into its low 16 bits
 * and a sign into its high 16 bits. The sign joins a type id with a per-slot counter, so closing a
 * slot invalidates every earlier handle to it. Freed slots form a first-in first-out list linked
 * through nextFree, which CreateHandle drains before the array grows. IEventArgs keeps every value
 * in one lazily created Hashtable, so all types share one key space.
 */
using System;

namespace calrivio {
	public class HandleSet<T>
	{
		//正常的Handle至少大于0
		public const int InvalidHandle = 0;

		public class HandleInfo
		{
			/// <summary>
			/// sign is the high word a handle must carry to reach this slot; nextFree links free
			/// slots, and UInt16.MaxValue marks the last.
			/// </summary>
			public System.UInt16	sign;
			public System.UInt16	nextFree;
			public T				value = default( T );
		}

		private HandleInfo[]		mHandles;
		private int					mCapacity;  //最大容量
		private int					mUsed;	// 当前申请容量
		/// <summary>
		/// Head and tail of the free list; both are -1 when it is empty.
		/// </summary>
		private int					mFirstFree = -1;
		private int					mLastFree = -1;
		private System.UInt16       mLimits = 16384;
		private int                 mCount;
		/// <summary>
		/// Only the low 6 bits of the type id survive the shift into the 16-bit sign.
		/// </summary>
		private System.UInt16       mTypeId;

		public System.UInt16		max{get{ return mLimits; }}
		public int					count{get{return mCount;}}

		public HandleSet(System.UInt16 TypeId, System.UInt16 MaxCount) {
			mLimits = MaxCount;
			mTypeId = TypeId;
		}

		/// <summary>
		/// The first call allocates 1024 slots. Later calls double the array, clipped to mLimits,
		/// and do nothing once the limit is reached; only the first mUsed cells are copied.
		/// </summary>
		public void growup() {
			if( mHandles == null ) {
				// 初始大小
				mCapacity = 1024;
				mHandles = new HandleInfo[mCapacity];
				return;
			}

			//没有空间增长了
			if( mCapacity >= mLimits ) {
				return;
			}

			//增加一倍
			mCapacity *= 2;
			if (mCapacity > mLimits) {
				mCapacity = mLimits;
			}
			HandleInfo[] newHandles = new HandleInfo[mCapacity];
			System.Array.Copy( mHandles, newHandles, mUsed );
			mHandles = newHandles;
		}

		public T Get( uint h ) {
			System.UInt16	lowWord = (System.UInt16)(h & 0x0000ffff);
			System.UInt16	highWord = (System.UInt16)(h >> 16);

			// A handle with an index that was never allocated, or a sign changed since by a close
			// or reuse, yields default(T).
			if( lowWord >= mUsed ) {
				return default(T);
			}

			if( highWord != mHandles[lowWord].sign ) {
				return default(T);
			}

			return mHandles[lowWord].value;
		}

		public uint CreateHandle( T value ) {
			// Growth is tried only when every allocated slot is taken and no free slot exists; at
			// mLimits, InvalidHandle is returned.
			if( mUsed == mCapacity && mFirstFree == -1 ) {
				growup();
				// no space to used.
				if (mUsed == mCapacity && mFirstFree == -1 ) {
					UnityEngine.Debug.LogError (string.Format("HandleSet<{0}>::CreateHandle(error): Handle set count over limit({1}),create handle fail.", mTypeId, mLimits));
					return InvalidHandle;
				}
			}

			HandleInfo cell = null;
			uint result = 0;
			if( mUsed < mCapacity ) {
				cell = new HandleInfo();
				// NextSign never yields counter 0, so a handle is never 0. Example: type id 3,
				// slot 5: sign 3 << 10 + 1 = 3073, handle 3073 << 16 + 5 = 201392133.
				cell.sign = NextSign( cell.sign );
				cell.value = value;
				cell.nextFree = 0;
				mHandles[mUsed] = cell;
				result = ((System.UInt32)cell.sign << 16) + ((uint)mUsed);
				mUsed++;
				mCount++;
				return result;
			}

			// allocated from free table
			cell = mHandles[mFirstFree];
			result = ((uint)mFirstFree);
			mFirstFree = cell.nextFree;
			if (mFirstFree == UInt16.MaxValue) {
				mFirstFree = -1;
				mLastFree = -1;
			}
			cell.value = value;
			cell.sign = NextSign(cell.sign);
			result += (((uint)cell.sign) << 16);
			mCount++;
			return result;
		}

		public void CloseHandle( uint h ) {
			if( h == InvalidHandle ) {
				return;
			}

			UInt16 index = (UInt16)(h & 0x0000ffff);
			UInt16 sign = (UInt16)(h >> 16);
			// A closed handle also fails the sign check, so closing it twice only logs and cannot
			// list a slot twice.
			if (index >= mUsed || mHandles [index].sign != sign) {
				UnityEngine.Debug.LogWarning ("Invalid handle.");
				//must be invalid handle.
				return;
			}

			HandleInfo cell = mHandles[index];
			if (mFirstFree == -1) {
				mFirstFree = index;
			}
			if (mLastFree != -1) {
				mHandles[mLastFree].nextFree = index;
			}
			mLastFree = index;
			cell.value = default(T);
			// Sets the type-id bits to a value no live handle carries but keeps the counter, so
			// the next NextSign on this slot continues the count.
			cell.sign = FreeSign (cell.sign);
			cell.nextFree = UInt16.MaxValue;
			mCount--;
		}

		/// <summary>
		/// The 10-bit counter advances and wraps from 1023 to 1, then the type id is reattached.
		/// Example: FreeSign turns 3073 into 61441, and NextSign then gives 3074.
		/// </summary>
		private UInt16 NextSign(UInt16 sign)
		{
			int s = sign & 0x03ff;
			s++;
			if (s >= 0x0400) {
				s = 1;
			}
			return (UInt16)((mTypeId << 10) + s);
		}

		private UInt16 FreeSign(UInt16 sign)
		{
			return (UInt16)((sign & 0x03ff) | (((~mTypeId) & 0x3f) << 10));
		}

	}
}

namespace calrivio
{
	public class IEventArgs
	{
		private System.Collections.Hashtable m_Args = null;

		/// <summary>
		/// Needs a strict subclass of IEventArgs with a public parameterless constructor; an
		/// unresolved or unrelated type logs an error and returns null.
		/// </summary>
		public static IEventArgs Create(string type_name)
		{
			// 没有名字空间
			System.Type t = System.Type.GetType (type_name);
			if (t == null) {
				t = calrivio.ClientHelper.FindType (type_name);
			}
			if (t == null || !t.IsSubclassOf (typeof(IEventArgs))) {
				UnityEngine.Debug.LogError ("Create event args failed.");
				return null;
			}

			return System.Activator.CreateInstance (t) as IEventArgs;
		}

		public virtual void SetBool(string name, bool value)
		{
			if (m_Args == null) {
				m_Args = new System.Collections.Hashtable ();
			}
			m_Args [name] = value;
		}

		/// <summary>
		/// Getters return the default when the table or key is missing or holds null. The bool,
		/// Int64, integer and Vector3 getters unbox directly, so a value stored by SetInteger and
		/// read by GetInt64 throws InvalidCastException.
		/// </summary>
		public virtual bool GetBool(string name, bool default_value = false)
		{
			if (m_Args == null) {
				return default_value;
			}

			object o = m_Args [name];
			if (o == null) {
				return default_value;
			}

			return (bool)o;
		}

        public virtual void SetString(string name, string value)
        {
            if (m_Args == null) {
                m_Args = new System.Collections.Hashtable ();
            }
            m_Args [name] = value;
        }

        public virtual string GetString(string name, string default_value = "")
        {
            if (m_Args == null) {
                return default_value;
            }

            string s = m_Args [name] as string;
            if (s == null) {
                return default_value;
            }

            return s;
        }

        public virtual void SetInt64(string name, long value)
        {
            if (m_Args == null) {
                m_Args = new System.Collections.Hashtable ();
            }
            m_Args [name] = value;
        }

        public virtual long GetInt64(string name, long default_value = 0)
        {
            if (m_Args == null) {
                return default_value;
            }

            object o = m_Args [name];
            if (o == null) {
                return default_value;
            }

            return (long)o;
        }

        public virtual void SetInteger(string name, int value)
		{
			if (m_Args == null) {
				m_Args = new System.Collections.Hashtable ();
			}
			m_Args [name] = value;
		}

		public virtual int GetInteger(string name, int default_value = 0)
		{
			if (m_Args == null) {
				return default_value;
			}

			object o = m_Args[name];
			if (o == null) {
				return default_value;
			}

			return (int)o;
		}

		public virtual void SetFloat(string name, float value)
		{
			if (m_Args == null) {
				m_Args = new System.Collections.Hashtable ();
			}
			m_Args [name] = value;
		}
			
		public virtual float GetFloat(string name, float default_value = 0.0f)
		{
			if (m_Args == null) {
				return default_value;
			}

			object o = m_Args [name];
			if (o == null) {
				return default_value;
			}

			// Convert.ToSingle also reads values stored by SetInteger or SetInt64.
			return System.Convert.ToSingle(o);
		}

		public virtual void SetVector3(string name, UnityEngine.Vector3 value)
		{
			if (m_Args == null) {
				m_Args = new System.Collections.Hashtable ();
			}
			m_Args [name] = value;
		}

		public virtual UnityEngine.Vector3 GetVector3(string name)
		{
			if (m_Args == null) {
				return UnityEngine.Vector3.zero;
			}

			object o = m_Args [name];
			if (o == null) {
				return UnityEngine.Vector3.zero;
			}

			return (UnityEngine.Vector3)o;
		}

		public virtual void SetObject(string name, object value)
		{
			if (m_Args == null) {
				m_Args = new System.Collections.Hashtable ();
			}
			m_Args [name] = value;
		}

		public virtual object GetObject(string name)
		{
			if (m_Args == null) {
				return null;
			}

			return m_Args [name];
		}

		public virtual void SetLuaTable(string name, LuaInterface.LuaTable value)
		{
			if (m_Args == null) {
				m_Args = new System.Collections.Hashtable ();
			}
			m_Args [name] = value;
		}

		public virtual LuaInterface.LuaTable GetLuaTable(string name)
		{
			if (m_Args == null) {
				return null;
			}

			return m_Args [name] as LuaInterface.LuaTable;
		}

		public virtual void SetLuaFunction(string name, LuaInterface.LuaFunction value)
		{
			if (m_Args == null) {
				m_Args = new System.Collections.Hashtable ();
			}
			m_Args [name] = value;
		}

		public virtual LuaInterface.LuaFunction GetLuaFunction(string name)
		{
			if (m_Args == null) {
				return null;
			}

			return m_Args [name] as LuaInterface.LuaFunction;
		}

	}

}
