/*
 * Converts game network messages between wire bytes and Lua tables, using struct descriptors
 * loaded from a binary protocol file. LoadProtocol or LoadProtocolFromBytes fills the descriptor
 * store, and FillModuleKeyList maps each (module, action) pair to a struct name; both need to run
 * before any message is converted. Incoming packets go through ToLuaTable, which reads the header,
 * resolves the name and hands the body to DeserializeImpl, which recurses through PushValue and
 * PushArray on one shared Lua state. Outgoing tables go through FromLuaTable and Serialize, and C#
 * messages through SendMessage; both put a two-byte length and the header in front of the body.
 */
using System;
using System.Collections.Generic;
using System.Text;

using LuaInterface;
using UnityEngine;

using torvefen;
using calrivio.protocol;

namespace calrivio
{
	public static class ProtocolCenter
	{

		//	================================================================================

		static private GlobalProtocol m_GlobalProtocol = new GlobalProtocol ();
		/// <summary>
		/// Keys put the module in the high 16 bits and the action in the low 16, so no two pairs
		/// collide; e.g. module 3, action 5 gives 0x00030005. Only FillModuleKeyList fills this
		/// map, through AddStructName.
		/// </summary>
		static private Dictionary<uint,string> m_ProtocolMap = new Dictionary<uint, string>();
		/// <summary>
		/// Struct names listed here are left for Lua to parse: ToLuaTable only sets luaParse on the
		/// header and builds no table. Null means no name is listed.
		/// </summary>
		static public string[] ProtocolLuaParseList = null ;
		/// <summary>
		/// Shared by ProtocolToLuaString, which clears it before each use.
		/// </summary>
		static private StringBuilder sb = new StringBuilder ();
		[NoToLuaAttribute]
		public const string protocol_path = "protocol.bin";

		[NoToLuaAttribute]
		static public string FindStructName ( ushort module,ushort action ){
			// Same key packing as AddStructName. An unmapped pair returns the empty string rather
			// than null, which FromLuaTable tests for with IsNullOrEmpty.
			uint key = ((uint)module) << 16 ;
			key += action ;
			string name ;
			if( m_ProtocolMap.TryGetValue( key,out name ) ){
				return name ;
			}
			return "" ;
		}

		static private void AddStructName( ushort module , ushort action , string name ){
			uint key = ((uint)module) << 16 ;
			key += action ;
			// Dictionary.Add throws on a duplicate key; FillModuleKeyList clears the map first, so
			// only a pair listed twice in one fill does.
			m_ProtocolMap.Add (key, name );
		}

		//	================================================================================
		//	internal use
		//	================================================================================

		[NoToLuaAttribute]
		static public StructDescriptor FindStructDescriptor( string name ){
			return m_GlobalProtocol.FindStructDescriptor (name);
		}
		[NoToLuaAttribute]
		static public StructInfo GetStructInfo( string name ){
			// Initializes the descriptor on first request and prefers its cached mInfo. When mInfo
			// is still null, every call builds a new StructInfo from the fields, and this method
			// does not store it. Unknown names give null.
			StructDescriptor des = m_GlobalProtocol.FindStructDescriptor (name);
			if (des == null) {
				return null ;
			}
			if (!des.mInitialized) {
				des.Initialized ();
			}
			if (des.mInfo != null) {
				return des.mInfo ;
			}
			return new StructInfo( des.fields ) ;
		}

		[NoToLuaAttribute]
		static public StructDescriptor FindProtocolDescriptor ( ushort module , ushort action ){
			// An unmapped pair reaches FindStructDescriptor with the empty name.
			string name = FindStructName ( module,action ) ;
			return FindStructDescriptor ( name ) ;
		}

		//	================================================================================
		/// <summary>
		/// load info from binary file
		/// </summary>
		static public void LoadProtocol( System.Action loadedCallback ){
			// The callback runs only after the descriptors are loaded, and before the asset is
			// unloaded. On a null or empty asset it logs and returns without calling
			// loadedCallback or unloading the path.
			GResources.LoadBinaryAsync(protocol_path, delegate(string path, IAssetHandle asset, System.Object ud) {
				byte[] bytes = asset.GetRawAsset() as byte[];
				if (null == bytes || bytes.Length == 0) {
					Debug.LogErrorFormat("ProtocolCenter.LoadProtocol failed , bytes is null at path: {0}" , path );
					return ;
				}
				// The reader lives only for the parse; the using block disposes of it even if
				// LoadFromBinary throws, and in that case loadedCallback is skipped.
				using (ByteBuffer byteBuffer = ByteBuffer.CreateReader(bytes, 0, bytes.Length)) {
					m_GlobalProtocol.LoadFromBinary(byteBuffer);
				}
				loadedCallback() ;
				GResources.Unload( path ) ;
			}, null );
		}

		/// <summary>
		/// Synchronous form of LoadProtocol for bytes already in memory. It calls no callback, and
		/// on null or empty input it returns before touching the descriptor store.
		/// </summary>
		static public void LoadProtocolFromBytes( byte[] bytes ){
			if (null == bytes || bytes.Length == 0) {
				Debug.LogErrorFormat("ProtocolCenter.LoadProtocolFromBytes failed , bytes is null" );
				return ;
			}
			using (ByteBuffer byteBuffer = ByteBuffer.CreateReader(bytes, 0, bytes.Length)) {
				m_GlobalProtocol.LoadFromBinary(byteBuffer);
			}
		}

		//	debug use ;
		static public string ProtocolToLuaString( string structName ){
			StructDescriptor des = FindStructDescriptor ( structName ) ;
			if (null == des) {
				return "" ;
			}
			// Output is a Lua table literal of the form { name = ..., fields = { { name = ...,
			// cpp_type = ..., flag = ..., count = ..., struct_type = ..., array_len_field = ... },
			// }, }; unknown names yield the empty string.
			sb.Clear() ;
			sb.AppendLine ("{");
			sb.AppendLine ("name = \""+ des.name +"\" ,");
			sb.AppendLine ("fields = ");
			sb.AppendLine ("{");
			for (int i = 0 ; i < des.fields.Length ; ++ i) {
				FieldDescriptor field = des.fields[i] ;
				sb.AppendLine ("{");
				sb.AppendLine ("    name = \""+ field.name +"\" ,");
				sb.AppendLine ("    cpp_type = "+ field.cpp_type + " , ");
				sb.AppendLine ("    flag = "+ field.flag + " , ");
				sb.AppendLine ("    count = "+ field.count + " , ");
				sb.AppendLine ("    struct_type = \""+ field.struct_type + "\" , ");
				sb.AppendLine ("    array_len_field = \""+ field.array_len_field + "\" , ");
				sb.AppendLine ("},");
			}
			sb.AppendLine ("},");
			sb.AppendLine ("}");
			return sb.ToString() ;
		}


		//	将XML协议导入完成以后能得到一个LuaTable，通过调用这个接口，将映射表填充进C#，直接调用BLL_Network.proto_由于
		//	这个函数中有Lua数据访问，所以不能在2个线程中使用Lua，因此需要底层回收Lua数据，通知逻辑层重新调用这个过程
		static public void FillModuleKeyList( LuaTable list ){

			// Clearing first makes each fill replace the whole map, so a repeated fill never meets
			// pairs left from an earlier one.
			m_ProtocolMap.Clear () ;
			// The module tables are collected first and walked afterwards, so the walk over the
			// outer table is finished before any inner walk starts.
			Dictionary<ushort,LuaTable> modules = new Dictionary<ushort, LuaTable>() ;

			LuaState ls = list.GetLuaState ();
			// The saved top lets LuaSetTop drop the pushed table, and any key still on the stack,
			// once iteration ends.
			int l = ls.LuaGetTop () ;

			ls.Push ( list ) ;
			// lua_next pops the key, pushes the next key and value, and returns false when no pair
			// is left. Popping only the value keeps the key in place for the next call.
			ls.LuaPushNil() ;
			while (ls.LuaNext(-2)) //index value
			{
				// Keys are cast through int to ushort, which keeps the low 16 bits: 65537 becomes
				// 1, and two keys that truncate to the same value make modules.Add throw. Values
				// that are not tables are logged and skipped.
				ushort key = (ushort)(int)ls.LuaToNumber(-2);//index
				LuaTable val = ls.ToVariant(-1) as LuaTable ;//value
				if( null == val ){
					Debug.LogErrorFormat ("Fill Protocol Error ，module #< {0} ># protocol list is nil" , key ) ;
				}else{
					modules.Add ( key , val );
				}
				ls.LuaPop(1);
			}
			ls.LuaSetTop ( l ) ;

			foreach (var pair in modules) {
				// Each module table is walked the same way. Action keys truncate the same way, and
				// names that read as null or empty are logged and skipped.
				l = ls.LuaGetTop () ;
				ls.Push ( pair.Value ) ;
				ls.LuaPushNil() ;
				while (ls.LuaNext(-2)) //index value
				{
					ushort key = (ushort)(int)ls.LuaToNumber(-2);//index
					string val = ls.LuaToString(-1) ;//value
					if( String.IsNullOrEmpty(val) ){
						Debug.LogErrorFormat( "Fill Protocol Error，module #< {0} ># action #< {1} ># struct name is nil" , pair.Key , key ) ;
					}else{
						AddStructName( pair.Key , key , val ) ;
					}
					ls.LuaPop(1);
				}
				ls.LuaSetTop( l ) ;
			}

		}

		//	================================================================================
		//	Serializer
		//	================================================================================

		[NoToLuaAttribute]
		static public LuaTable CreateLuaTable( int nArr , int nRec ){
			return LuaTableExtension.CreateLuaTable(LuaHelper.GetLuaState(), 0 , 0);
		}


		/// <summary>
		/// Reads one scalar at offset according to cpp_type, advances offset past it and pushes
		/// exactly one value. It returns false only for a struct whose descriptor is missing or
		/// whose body fails, and it then leaves the stack as it was. An unknown type pushes nil and
		/// consumes no bytes.
		/// </summary>
		static bool PushValue( LuaState L , byte[] buffer , ref int offset , FieldDescriptor field ){
			switch (field.cpp_type) {
			case (int)CPP_TYPE.CPPTYPE_INT32 :
				L.LuaPushNumber ( MsgConvert.ReadInt(buffer , ref offset) ) ;
				break ;
			case (int)CPP_TYPE.CPPTYPE_UINT32 :
				L.LuaPushNumber ( MsgConvert.ReadUInt(buffer , ref offset));
				break ;
			case (int)CPP_TYPE.CPPTYPE_INT8 :
				// INT8 pushes the raw byte, so values read as 0 to 255; 0xFF reads as 255, not -1.
				L.LuaPushNumber(buffer[offset++]);
				break;
			case (int)CPP_TYPE.CPPTYPE_INT16 :
				L.LuaPushNumber ( MsgConvert.ReadInt16(buffer , ref offset));
				break ;
			case (int)CPP_TYPE.CPPTYPE_UINT16 :
				L.LuaPushNumber ( MsgConvert.ReadUInt16(buffer , ref offset));
				break ;
			case (int)CPP_TYPE.CPPTYPE_INT64 :
				L.Push ( MsgConvert.ReadInt64(buffer , ref offset));
				break ;
			case (int)CPP_TYPE.CPPTYPE_UINT64 :
				L.Push ( MsgConvert.ReadUInt64(buffer , ref offset));
				break ;
			case (int)CPP_TYPE.CPPTYPE_FLOAT :
				L.LuaPushNumber ( MsgConvert.ReadFloat(buffer , ref offset ));
				break ;
			case (int)CPP_TYPE.CPPTYPE_DOUBLE :
				L.LuaPushNumber ( MsgConvert.ReadDouble(buffer , ref offset));
				break ;
			case (int)CPP_TYPE.CPPTYPE_BOOL :
				L.LuaPushBoolean ( MsgConvert.ReadBool(buffer , ref offset ));
				break ;
			case (int)CPP_TYPE.CPPTYPE_POINT3D :
				L.Push( MsgConvert.ReadVector3(buffer, ref offset));
				break ;
			case (int)CPP_TYPE.CPPTYPE_STRUCT :
				StructDescriptor des = FindStructDescriptor ( field.struct_type ) ;
				if( null == des ){
					Debug.LogErrorFormat ( "can not find protocol or struct : {0}" , field.struct_type ) ;
					return false ;
				}
				// Array-mode structs get array slots and others get hash slots, sized by field
				// count, to match how DeserializeImpl will key them.
				if( des.MODE == (int)PROTOCOL_MODE.MODE_ARRAY ||
				   des.GetFlag( (uint)STRUCT_FLAG.ARRAY_FIELD ) ){
					LuaDLL.lua_createtable (L.nativePointer, des.fields.Length , 0);
				}else{
					LuaDLL.lua_createtable (L.nativePointer, 0, des.fields.Length);
				}
				// LuaGetTop gives the new table's absolute index, which stays valid while values
				// are pushed above it.
				if( !DeserializeImpl ( L , buffer , ref offset , des , L.LuaGetTop ()  ) ){
					L.LuaPop ( 1 ) ;
					return false ;
				}
				break ;
			default :
				L.LuaPushNil() ;
				return true ;
			}
			return true ;
		}

		/// <summary>
		/// Pushes one value for an array field: nil when the length is zero or negative, otherwise
		/// a Lua table or string of count elements read from offset. isArray says whether tbl is
		/// keyed by position or by name, which decides how a runtime length is looked up.
		/// </summary>
		static bool PushArray( LuaState L , byte[] buffer , ref int offset , FieldDescriptor field , int tbl , bool isArray = false ){

			int count = field.count ;
	
			// A fixed count of zero with a named length field means the length is read from the
			// partly filled table tbl, either by its 1-based position idxLength or by name. The
			// length field must therefore come before the array in field order.
			if (0 == count && !String.IsNullOrEmpty(field.array_len_field) ) {
				if( isArray ){
					L.LuaRawGetI ( tbl , field.idxLength ) ;
				}else{
					L.LuaPushString ( field.array_len_field ) ;
					L.LuaGetTable ( tbl ) ;
				}
				LuaTypes vt = L.LuaType ( -1 ) ;
				// A number or string converts through LuaToNumber to the count. A missing or other
				// value gives 0, and the array then reads as nil with no bytes consumed.
				if (vt == LuaTypes.LUA_TNUMBER || vt == LuaTypes.LUA_TSTRING) {
					count = (int)L.LuaToNumber ( -1 ) ;
				} else {
					count = 0 ;
				}
				L.LuaPop( 1 ) ;
			}
			if (count <= 0) {
				L.LuaPushNil() ;
				return true ;
			}

			// The bound compares the element count with the remaining bytes and skips structs;
			// e.g. with 10 bytes left, a count of 12 fails before any read.
			int remain = buffer.Length - offset ;
			if (field.cpp_type != (int)CPP_TYPE.CPPTYPE_STRUCT && count > remain) {
				Debug.LogErrorFormat ( "array field length large than buffer : field:{0} , count:{1} , offset:{2} , length:{3}" , field.name , count , offset , buffer.Length ) ;
				return false ;
			}

			switch (field.cpp_type) {
			case (int)CPP_TYPE.CPPTYPE_INT32 :
				LuaDLL.lua_createtable (L.nativePointer, count , 0);
				for( int i = 1 ; i <= count ;++ i ){
					L.LuaPushNumber ( MsgConvert.ReadInt(buffer , ref offset) );
					L.LuaRawSetI ( -2 , i ) ;
				}
				break ;
			case (int)CPP_TYPE.CPPTYPE_UINT32 :
				LuaDLL.lua_createtable (L.nativePointer,count , 0);
				for( int i = 1 ; i <= count ;++ i ){
					L.LuaPushNumber ( MsgConvert.ReadUInt(buffer , ref offset));
					L.LuaRawSetI ( -2 , i ) ;
				}
				break ;
			case (int)CPP_TYPE.CPPTYPE_INT8 :
				// STRING yields one Lua string of count bytes, and BYTES yields a copied byte
				// buffer. CheckBreakedString only logs when the buffer is short and does not stop
				// the read.
				if( field.STRING ){
					ProtocolCenter.CheckBreakedString ( buffer , offset , count ) ;
					L.LuaPushString ( MsgConvert.ReadString(buffer , ref offset , count));
				}else if( field.BYTES ){
					byte[] bytes = new byte[count] ;
					ProtocolCenter.CheckBreakedString ( buffer , offset , count ) ;
					Array.Copy ( buffer , offset , bytes , 0 , count ) ;
					L.PushByteBuffer ( bytes ) ;
					offset += count ;
				}else{
					LuaDLL.lua_createtable (L.nativePointer,count, 0);
					for( int i = 1 ; i <= count ;++ i ){
						// Bytes are read by index, each pushed as 0 to 255, and offset is moved
						// once afterwards.
						L.LuaPushNumber ( buffer[offset + i-1] ) ;
						L.LuaRawSetI ( -2 , i ) ;
					}
					offset += count ;
				}
				break;
			case (int)CPP_TYPE.CPPTYPE_INT16 :
				LuaDLL.lua_createtable (L.nativePointer,count, 0);
				for( int i = 1 ; i <= count ;++ i ){
					L.LuaPushNumber ( MsgConvert.ReadInt16(buffer , ref offset));
					L.LuaRawSetI ( -2 , i ) ;
				}
				break ;
			case (int)CPP_TYPE.CPPTYPE_UINT16 :
				if( field.STRING ){
					// UINT16 strings count two-byte units: a count of 8 needs 16 bytes, so with 10
					// bytes left the element check above passes but this check fails.
					ProtocolCenter.CheckBreakedString ( buffer , offset , count * 2 ) ;
					if ( count * 2 > remain ) return false ;
					L.LuaPushString ( MsgConvert.ReadUString( buffer , ref offset , count ) );
				}else {
					LuaDLL.lua_createtable (L.nativePointer,count, 0);
					for( int i = 1 ; i <= count ;++ i ){
						L.LuaPushNumber ( MsgConvert.ReadUInt16(buffer , ref offset));
						L.LuaRawSetI ( -2 , i ) ;
					}
				}
				break ;
			case (int)CPP_TYPE.CPPTYPE_INT64 :
				LuaDLL.lua_createtable (L.nativePointer,count, 0);
				for( int i = 1 ; i <= count ;++ i ){
					L.Push ( MsgConvert.ReadInt64(buffer , ref offset));
					L.LuaRawSetI ( -2 , i ) ;
				}
				break ;
			case (int)CPP_TYPE.CPPTYPE_UINT64 :
				LuaDLL.lua_createtable (L.nativePointer,count, 0);
				for( int i = 1 ; i <= count ;++ i ){
					L.Push ( MsgConvert.ReadUInt64(buffer , ref offset));
					L.LuaRawSetI ( -2 , i ) ;
				}
				break ;
			case (int)CPP_TYPE.CPPTYPE_FLOAT :
				// With V3UNPACK each element is three floats, read flat: a count of 2 gives a
				// table of 6 numbers. This matches Serialize, which writes such a field as two
				// vectors.
				if( field.V3UNPACK ){
					count *= 3 ;
				}
				LuaDLL.lua_createtable (L.nativePointer,count, 0);
				for( int i = 1 ; i <= count ;++ i ){
					L.LuaPushNumber ( MsgConvert.ReadFloat(buffer , ref offset ));
					L.LuaRawSetI ( -2 , i );
				}
				break ;
			case (int)CPP_TYPE.CPPTYPE_DOUBLE :
				LuaDLL.lua_createtable (L.nativePointer,count, 0);
				for( int i = 1 ; i <= count ;++ i ){
					L.LuaPushNumber ( MsgConvert.ReadDouble(buffer , ref offset));
					L.LuaRawSetI ( -2 , i ) ;
				}
				break ;
			case (int)CPP_TYPE.CPPTYPE_BOOL :
				LuaDLL.lua_createtable (L.nativePointer,count, 0);
				for( int i = 1 ; i <= count ;++ i ){
					L.LuaPushBoolean ( MsgConvert.ReadBool(buffer , ref offset ));
					L.LuaRawSetI ( -2 , i ) ;
				}
				break ;
			case (int)CPP_TYPE.CPPTYPE_POINT3D :
				LuaDLL.lua_createtable (L.nativePointer,count, 0);
				for( int i = 1 ; i <= count ;++ i ){
					L.Push ( MsgConvert.ReadVector3(buffer , ref offset));
					L.LuaRawSetI ( -2 , i ) ;
				}
				break ;
			case (int)CPP_TYPE.CPPTYPE_STRUCT :
				StructDescriptor des = FindStructDescriptor ( field.struct_type ) ;
				if( null == des ){
					Debug.LogErrorFormat ( "can not find protocol or struct : {0} " , field.struct_type ) ;
					return false ;
				}
				// Preallocation is capped at the remaining byte count and floored at zero, while
				// the loop still runs count times. Each element is a fresh table, filled
				// recursively and stored at 1-based index i.
				LuaDLL.lua_createtable (L.nativePointer, Math.Max( 0 , Math.Min( count , remain ) ), 0);
				for( int i = 1 ; i <= count ;++ i ){
					if( des.MODE == (int)PROTOCOL_MODE.MODE_ARRAY ||
					   des.GetFlag( (uint)STRUCT_FLAG.ARRAY_FIELD ) ){
						LuaDLL.lua_createtable (L.nativePointer, des.fields.Length , 0);
					}else{
						LuaDLL.lua_createtable (L.nativePointer, 0, des.fields.Length);
					}
					if( !DeserializeImpl ( L , buffer , ref offset , des , L.LuaGetTop () ) ){
						// Pops the element table and the array table, so a failed struct array
						// leaves nothing pushed.
						L.LuaPop ( 2 ) ;
						return false ;
					}
					L.LuaRawSetI ( -2 , i ) ;
				}
				break ;
			default :
				// Unknown types push nil, as PushValue does, and leave offset unmoved.
				L.LuaPushNil() ;
				break ;
			}
			return true ;
		}

		/// <summary>
		/// Array-mode store: pushes the field's value and raw-sets it at tbl[index]. tbl must be an
		/// absolute stack index, as DeserializeImpl supplies, because the value is pushed above it
		/// first.
		/// </summary>
		static bool SetLuaTable( LuaState ls ,
		                        int tbl , 
		                        byte[] buffer , ref int offset ,
		                        FieldDescriptor field ,
		                        int index ){
			if ( !field.ARRAY ) {
				// With V3UNPACK, the three floats are stored at index as one vector, as Serialize
				// writes them.
				if( field.V3UNPACK ){
					ls.Push ( MsgConvert.ReadVector3 ( buffer , ref offset ) ) ;
				}else if ( !PushValue(ls , buffer , ref offset , field ) ){
					return false ;
				}
			} else {
				if (!PushArray(ls, buffer, ref offset, field , tbl , true )) {
					return false ;
				}
			}
			ls.LuaRawSetI( tbl , index ) ;
			return true ;
		}


		/// <summary>
		/// Named store: pushes the key from PushName, then the value, and sets tbl[key]. On a
		/// failed read it pops the key, leaving the stack as it was.
		/// </summary>
		static bool SetLuaTable( LuaState ls ,
		                         int tbl , 
		                         byte[] buffer , ref int offset ,
		                         FieldDescriptor field ){
			field.PushName ( ls , 0 ) ;
			if ( !field.ARRAY ) {
				if ( !PushValue(ls , buffer , ref offset , field ) ){
					ls.LuaPop(1) ;
					return false ;
				}
				// V3UNPACK spreads one field over three keys, from PushName with 0, 1 and 2, each
				// holding one value of the field's cpp_type read in turn.
				if( field.V3UNPACK ){
					ls.LuaSetTable ( tbl ) ;
					field.PushName ( ls , 1 ) ;
					if ( !PushValue(ls , buffer , ref offset , field ) ){
						ls.LuaPop(1) ;
						return false ;
					}
					ls.LuaSetTable ( tbl ) ;
					field.PushName ( ls , 2 ) ;
					if ( !PushValue(ls , buffer , ref offset , field ) ){
						ls.LuaPop(1) ;
						return false ;
					}
				}
			} else {
				if (!PushArray(ls, buffer, ref offset, field , tbl , false )) {
					ls.LuaPop(1) ;
					return false ;
				}
			}
			ls.LuaSetTable ( tbl ) ;
			return true ;
		}

		/// <summary>
		/// Caches in field.idxLength the 1-based position of the field named by array_len_field;
		/// e.g. for fields num and items, with items taking its length from num, this gives 1. The
		/// value is kept on the shared descriptor, so the search runs once per field rather than
		/// per message. Without a match idxLength stays 0 and the search repeats each time;
		/// PushArray then reads index 0, which this code never sets, so the array reads as nil.
		/// </summary>
		static void InitLengthField( LuaState ls , FieldDescriptor[] fields , FieldDescriptor field , int itbl ){

			for (int j = 0 ; j < fields.Length; ++ j) {
				if( fields[j].name == field.array_len_field ){
					field.idxLength = j + 1 ;
					break;
				}
			}
		}

		[NoToLuaAttribute]
		static public bool DeserializeImpl( LuaState ls , byte[] buffer , ref int offset , StructDescriptor desc , int itbl ){

			if (desc.MODE == (int)PROTOCOL_MODE.MODE_ARRAY || desc.GetFlag ((uint)STRUCT_FLAG.ARRAY_FIELD)) {
				//	使用array的方式遍历，索引从1开始
				for (int i = 0; i < desc.fields.Length; ++i) {
					FieldDescriptor field = desc.fields[i];
					// The positional lookup applies only in array mode; named mode looks the
					// length up by name instead.
					if( field.ARRAY && field.count == 0
					   && !String.IsNullOrEmpty( field.array_len_field ) && field.idxLength == 0 ){
						//	应该初始化索引的值了
						ProtocolCenter.InitLengthField ( ls , desc.fields , field , itbl ) ;
					}
					if( !SetLuaTable ( ls , itbl , buffer , ref offset , desc.fields[i] , i + 1 ) ){
						return false ;
					}
				}
			}else{
				for (int i = 0; i < desc.fields.Length; ++i) {
					if( !SetLuaTable ( ls , itbl , buffer , ref offset , desc.fields[i]) ){
						return false ;
					}
				}
			}
			return true ;
		}

		[NoToLuaAttribute]
		static public bool ReadStruct( StructDescriptor desc , byte[] buffer , ref int offset , int itbl , bool useArray ){

			LuaState ls = LuaHelper.GetLuaState ( ) ;

			if ( useArray ){
				//	使用array的方式遍历，索引从1开始
				for (int i = 0; i < desc.fields.Length; ++i) {
					FieldDescriptor field = desc.fields[i];
					if( field.ARRAY && field.count == 0
					   && !String.IsNullOrEmpty( field.array_len_field ) && field.idxLength == 0 ){
						//	应该初始化索引的值了
						ProtocolCenter.InitLengthField ( ls , desc.fields , field , itbl ) ;
					}
					if( !SetLuaTable ( ls , itbl , buffer , ref offset , desc.fields[i] , i + 1 ) ){
						return false ;
					}
				}
				return true ;
			}else{
				for (int i = 0; i < desc.fields.Length; ++i) {
					if( !SetLuaTable ( ls , itbl , buffer , ref offset , desc.fields[i]) ){
						return false ;
					}
				}
			}

			return true ;
		}

		[NoToLuaAttribute]
		static public bool DeSerialize( byte[] buffer , ref int offset , StructDescriptor des , LuaTable msg ) {
			LuaState ls = LuaHelper.GetLuaState () ;
			msg.Push () ;
			bool ret = DeserializeImpl ( ls , buffer , ref offset , des , ls.LuaGetTop() ) ;
			ls.LuaPop ( 1 ) ;
			return ret ;
		}

		//	================================================================================
		//	Game Message
		//	================================================================================

		static public StructInfo sMsgHeadInfo = null ;

		/// <summary>
		/// Built on the first call and cached in sMsgHeadInfo; later calls return the same object.
		/// </summary>
		public static StructInfo GetMessageHeadStructInfo(){
			if (null != sMsgHeadInfo) {
				return sMsgHeadInfo ;
			}

			sMsgHeadInfo = new StructInfo( (int)MESSAGE_INFO.MESSAGE_INFO_MAX ) ;
			sMsgHeadInfo.SetMember((int)MESSAGE_INFO.DEST_ENDPOINT, "SrcEndPoint" , (int)CPP_TYPE.CPPTYPE_INT8, -1 , -1 , -1);
			sMsgHeadInfo.SetMember((int)MESSAGE_INFO.SRC_ENDPOINT, "DestEndPoint" , (int)CPP_TYPE.CPPTYPE_INT8, -1 , -1 , -1);
			sMsgHeadInfo.SetMember((int)MESSAGE_INFO.KEY_MODULE, "KeyModule" , (int)CPP_TYPE.CPPTYPE_INT16, -1 , -1 , -1);
			sMsgHeadInfo.SetMember((int)MESSAGE_INFO.KEY_ACTION, "KeyAction" , (int)CPP_TYPE.CPPTYPE_INT16, -1 , -1 , -1);

			return sMsgHeadInfo ;
		}

		//	Protocol Exception
		private static LuaTable CreateStructMessage( byte[] data , StructDescriptor desc , SGameMsgHead head , int headLen ){

			// The flag is cleared first so that the check after the read reports only problems
			// raised during this message.
			LuaTableExtension.ExpectionRaised = false ;

			LuaState ls = LuaHelper.GetLuaState ();
			LuaTable lt = null ;
			if (desc.MODE == (int)PROTOCOL_MODE.MODE_ARRAY || desc.GetFlag ((uint)STRUCT_FLAG.ARRAY_FIELD)) {
				lt = ProtocolCenter.CreateLuaTable ( desc.fields.Length , 0 ) ;
			} else {
				lt = ProtocolCenter.CreateLuaTable ( 0 , desc.fields.Length ) ;
			}
			// The top is saved before the push so that finally can restore it.
			int top = ls.LuaGetTop () ;
			lt.Push () ;

			try{
				// Reading starts at headLen, just past the header; with the 8-byte header from
				// ReadFromBytes the body begins at byte 8.
				int offset = headLen ;
				if (!DeserializeImpl (ls, data, ref offset, desc, ls.LuaGetTop ())) {
					return null ;
				} 
			} catch (Exception e) {
				Debug.LogException( e ) ;
				Debug.LogErrorFormat ("Deserialize Protocol Exception ：#< {0} ># #< {1} ># #< {2} >#" , head.KeyModule , head.KeyAction , desc.name ) ;
				return null ;
			} finally {
				// Drops the table, and whatever a failed read left above it, in every path.
				ls.LuaSetTop( top ) ;
			}

			// A raised flag is only logged; the table is still returned.
			if (LuaTableExtension.ExpectionRaised) {
				Debug.LogErrorFormat ("in Deserialize Protocol , LuaTableExtension raised exception : #< {0} #>" , desc.name ) ;
				LuaTableExtension.ExpectionRaised = false ;
			}

			return lt ;
		}

		private static void CreateProtocolMessage( StructDescriptor desc , byte[] data ){
			// Hands the whole packet, header included, to ProtocolWrapper from offset 0.
			ProtocolWrapper.SetBuffer ( data , 0 ) ;
		}

		//	反序列化出C#对象在回调C#进行处理
		[NoToLuaAttribute]
		static public bool CreateINetMessage<T>( byte[] buf , int offset , ref T msg ) where T : INetMessage ,  new() {
			// Fails without allocating when buf is null or offset is at or past its end.
			if (null == buf || buf.Length <= offset) {
				return false ;
			}

			try {
				// msg is assigned before reading, so after an exception it holds a partly read
				// instance while the method returns false.
				msg = new T();
				ByteBuffer reader = new ByteBuffer( buf , offset , buf.Length - offset );
				msg.ReadFromBuffer( reader ) ;
				return true ;
			} catch(Exception  e){
				Debug.LogException( e );
				return false ;
			}
		}

		//	反序列化出Lua对象
		[NoToLuaAttribute]
		static public void ToLuaTable( byte[] data , out SGameMsgHead msgHead , out LuaTable tm , out bool pm , out bool bytes , out bool isNull ) {

			// luaParse starts false, and offset ends just past the header, 8 bytes in.
			msgHead = new SGameMsgHead(){ luaParse = false } ;
			int offset = msgHead.ReadFromBytes ( data , 0 ) ;

			string name = ProtocolCenter.FindStructName ( msgHead.KeyModule , msgHead.KeyAction ) ;
			tm = null ;
			pm = false ;
			bytes = false ;
			isNull = false ;

			// Checks run in this order: names in ProtocolLuaParseList only mark the header for
			// Lua, then the reserved names bytes and null set their flags, then the descriptor is
			// looked up. Each early return leaves tm null and every output other than the flag it
			// sets false.
			if (null != ProtocolCenter.ProtocolLuaParseList && Array.IndexOf ( ProtocolCenter.ProtocolLuaParseList , name ) >= 0) {
				msgHead.luaParse = true ;
				return ;
			}
			if ( "bytes" == name ) {
				bytes = true ;
				return ;
			}
			if ("null" == name) {
				isNull = true ;
				return ;
			}
			StructDescriptor desc = ProtocolCenter.FindStructDescriptor ( name ) ;
			if (null == desc) {
				Debug.LogErrorFormat ( "Protocol Number is not maped #< {0} ># #< {1} >#" , msgHead.KeyModule , msgHead.KeyAction ) ;
				tm = null ;
				pm = false ;
				return ;
			}
			// BYTESFLOW bodies get no conversion here; tm stays null and pm false, as in the
			// unmapped case.
			if (desc.MODE == (int)PROTOCOL_MODE.MODE_BYTESFLOW) {
				tm = null ;
				pm = false ;
				return ;
			}
			// INLINE bodies go to ProtocolWrapper and pm is set. All other modes build a Lua table
			// through CreateStructMessage, which is null on failure.
			if (desc.MODE == (int)PROTOCOL_MODE.MODE_INLINE) {
				tm = null ;
				ProtocolCenter.CreateProtocolMessage( desc , data ) ;
				pm = true ;
				return ;
			}
			tm = ProtocolCenter.CreateStructMessage ( data , desc , msgHead , offset ) ;
			pm = false ;
		}

		//	================================================================================
		//	Lua ⇌ C++
		//	================================================================================

		[NoToLuaAttribute]
		static public bool Serialize ( ByteBuffer buffer , StructDescriptor des , LuaTable msg  ){
			//	start serialize for struct
			for ( int i = 0 ; i < des.fields.Length ; ++ i ) {
				// Fields are written in declaration order with no tags, so the byte layout is
				// exactly the descriptor's field order; values are taken from msg by field name.
				FieldDescriptor field = des.fields[i] ;

				if( !field.ARRAY ){
					int cpp = field.cpp_type ;
					// V3UNPACK scalars are read as one vector from the field name and written as
					// three floats.
					if( field.V3UNPACK ){
						cpp = (int)CPP_TYPE.CPPTYPE_POINT3D ;
					}
					switch( cpp ){
					case (int)CPP_TYPE.CPPTYPE_INT32 :
						buffer.WriteInt ( (int)msg.CheckNumber( field.name ) ) ;
						break ;
					case (int)CPP_TYPE.CPPTYPE_UINT32 :
						buffer.WriteUInt ( (uint)msg.CheckNumber( field.name ) ) ;
						break ;
					case (int)CPP_TYPE.CPPTYPE_INT8 :
						// Narrowing casts keep the low bits: 300 written as INT8 becomes 44, and
						// 70000 as UINT16 becomes 4464.
						buffer.WriteByte ( (byte)(int)msg.CheckNumber( field.name ) ) ;
						break ;
					case (int)CPP_TYPE.CPPTYPE_INT16 :
						buffer.WriteInt16 ( (Int16)(int)msg.CheckNumber( field.name ) ) ;
						break ;
					case (int)CPP_TYPE.CPPTYPE_UINT16 :
						buffer.WriteUInt16 ( (ushort)(int)msg.CheckNumber( field.name ) ) ;
						break ;
					case (int)CPP_TYPE.CPPTYPE_INT64 :
						buffer.WriteInt64 ( msg.CheckLong( field.name ) ) ;
						break ;
					case (int)CPP_TYPE.CPPTYPE_UINT64 :
						buffer.WriteUInt64 ( msg.CheckULong( field.name ) ) ;
						break ;
					case (int)CPP_TYPE.CPPTYPE_FLOAT :
						buffer.WriteFloat ( (float)msg.CheckNumber( field.name ) ) ;
						break ;
					case (int)CPP_TYPE.CPPTYPE_DOUBLE :
						buffer.WriteDouble( msg.CheckNumber( field.name ) ) ;
						break ;
					case (int)CPP_TYPE.CPPTYPE_BOOL :
						buffer.WriteBool( msg.CheckBoolean( field.name ) ) ;
						break ;
					case (int)CPP_TYPE.CPPTYPE_POINT3D :
						buffer.WriteVector3( msg.CheckVector3( field.name ) ) ;
						break ;
					case (int)CPP_TYPE.CPPTYPE_STRUCT : {
							StructDescriptor desc = FindStructDescriptor ( field.struct_type ) ;
							if( null == desc ){
								Debug.LogErrorFormat ("can not find protocol or struct : {0} " , field.struct_type ) ;
								return false ;
							}
							// A nested struct recurses with its own descriptor; a missing table
							// fails the whole message.
							using( LuaTable luaS = msg.CheckLuaTable( field.name )) {
								if( null == luaS ){
									Debug.LogErrorFormat ("can not convert to lua table , filed : {0} in struct : {1} " , field.name , des.name ) ;
									return false ;
								}
								if( !Serialize ( buffer , desc , luaS ) ){
									return false ;
								}
							}
						}
						break ;
					}
				}else{
					// Array length is the fixed count, or, when that is 0 and a length field is
					// named, the number already set in msg under that name. A length of 0 or less
					// writes no bytes at all.
					int aryCount = field.count ;
					if( 0 == aryCount && !String.IsNullOrEmpty(field.array_len_field) ){
						aryCount = (int)msg.CheckNumber ( field.array_len_field ) ;
					}
					if( aryCount > 0 ){
						LuaTypes vt = msg.LuaType ( field.name ) ;
						// STRING arrays always write their full width. A Lua string goes through
						// the fixed-length writer; anything else is written as zeros, aryCount
						// bytes for INT8 and aryCount * 2 for UINT16.
						if( field.STRING ){
							//	rawbuffer 同时支持 lua-str，<->，C#-byte[]
							if( LuaTypes.LUA_TSTRING == vt ){
								string str = msg.CheckString ( field.name ) ;
								if( field.cpp_type == (int)CPP_TYPE.CPPTYPE_INT8 ){
									buffer.WriteACharString( str , aryCount ) ;
								}else if( field.cpp_type == (int)CPP_TYPE.CPPTYPE_UINT16 ){
									buffer.WriteUCharString( str , aryCount ) ;
								} 
							}else{
								//	write buffer
								if( field.cpp_type == (int)CPP_TYPE.CPPTYPE_INT8 ){
									buffer.FillZeroBytes ( aryCount ) ;
								}else if( field.cpp_type == (int)CPP_TYPE.CPPTYPE_UINT16 ){
									buffer.FillZeroBytes ( aryCount * 2) ;
								} 
							}
						}else if ( LuaTypes.LUA_TSTRING == vt ) {
							// A Lua string, or userdata below, is accepted for a non-string array
							// only when BYTES is set, through CheckByteBuffer; otherwise the
							// message fails.
							if( field.BYTES ){
								byte[] bytes = msg.CheckByteBuffer ( field.name ) ;
								buffer.WriteBytes ( bytes , aryCount ) ;
							}else{
								Debug.LogErrorFormat ("can't convert string to array type {0} at {1} in {2} " ,field.cpp_type , field.name , des.name) ;
								return false ;
							}
						}else if( LuaTypes.LUA_TUSERDATA == vt ){
							if( field.BYTES ){
								byte[] bytes = msg.CheckByteBuffer ( field.name ) ;
								buffer.WriteBytes ( bytes , aryCount ) ;
							}else{
								Debug.LogErrorFormat ("field expected cpp_type array '{0}' got 'byte[] , field : {1} in struct : {2}" , field.cpp_type.ToString() , field.name , des.name ) ;
								return false ;
							}
						}else{
							using( LuaTable luaT = msg.CheckLuaTable ( field.name ) ) {
								if( null != luaT ){
									// Longer tables are cut to aryCount, and shorter ones are
									// padded with zero bytes by element width; e.g. INT32 with
									// aryCount 5 and 3 entries writes 12 value bytes and 8 zero
									// bytes.
									int realCount = luaT.Length ;
									if( realCount > aryCount ){
										realCount = aryCount ;
									}
									int cpp = field.cpp_type ;
									if( field.V3UNPACK ){
										// V3UNPACK arrays write aryCount vectors of 12 bytes each,
										// matching PushArray's read of count * 3 floats.
										cpp = (int)CPP_TYPE.CPPTYPE_POINT3D ;
									}
									switch( cpp ){
									case (int)CPP_TYPE.CPPTYPE_INT32 :
										for( int k = 1 ; k <= realCount ; ++ k ){
											buffer.WriteInt ( (int)luaT.CheckNumberI ( k ) ) ;
										}
										if( realCount < aryCount ){
											buffer.FillZeroBytes ( 4 * ( aryCount - realCount ) ) ;
										}
										break ;
									case (int)CPP_TYPE.CPPTYPE_UINT32 :
										for( int k = 1 ; k <= realCount ; ++ k ){
											buffer.WriteUInt ( (uint)luaT.CheckNumberI ( k ) ) ;
										}
										if( realCount < aryCount ){
											buffer.FillZeroBytes ( 4 * ( aryCount - realCount ) ) ;
										}
										break ;
									case (int)CPP_TYPE.CPPTYPE_INT8 :
										for( int k = 1 ; k <= realCount ; ++ k ){
											buffer.WriteByte ( (byte)(int)luaT.CheckNumberI ( k ) ) ;
										}
										if( realCount < aryCount ){
											buffer.FillZeroBytes ( aryCount - realCount ) ;
										}
										break ;
									case (int)CPP_TYPE.CPPTYPE_INT16 :
										for( int k = 1 ; k <= realCount ; ++ k ){
											buffer.WriteInt16 ( (Int16)(int)luaT.CheckNumberI ( k ) ) ;
										}
										if( realCount < aryCount ){
											buffer.FillZeroBytes ( 2 * ( aryCount - realCount ) ) ;
										}
										break ;
									case (int)CPP_TYPE.CPPTYPE_UINT16 :
										for( int k = 1 ; k <= realCount ; ++ k ){
											buffer.WriteUInt16 ( (ushort)luaT.CheckNumberI ( k ) ) ;
										}
										if( realCount < aryCount ){
											buffer.FillZeroBytes ( 2 * ( aryCount - realCount ) ) ;
										}
										break ;
									case (int)CPP_TYPE.CPPTYPE_INT64 :
										for( int k = 1 ; k <= realCount ; ++ k ){
											buffer.WriteInt64 ( luaT.CheckLongI ( k ) ) ;
										}
										if( realCount < aryCount ){
											buffer.FillZeroBytes ( 8 * ( aryCount - realCount ) ) ;
										}
										break ;
									case (int)CPP_TYPE.CPPTYPE_UINT64 :
										for( int k = 1 ; k <= realCount ; ++ k ){
											buffer.WriteUInt64 ( luaT.CheckULongI ( k ) ) ;
										}
										if( realCount < aryCount ){
											buffer.FillZeroBytes ( 8 * ( aryCount - realCount ) ) ;
										}
										break ;
									case (int)CPP_TYPE.CPPTYPE_FLOAT :
										for( int k = 1 ; k <= realCount ; ++ k ){
											buffer.WriteFloat( (float)luaT.CheckNumberI ( k ) ) ;
										}
										if( realCount < aryCount ){
											buffer.FillZeroBytes ( 4 * ( aryCount - realCount ) ) ;
										}
										break ;
									case (int)CPP_TYPE.CPPTYPE_DOUBLE :
										for( int k = 1 ; k <= realCount ; ++ k ){
											buffer.WriteDouble( luaT.CheckNumberI ( k ) ) ;
										}
										if( realCount < aryCount ){
											buffer.FillZeroBytes ( 8 * ( aryCount - realCount ) ) ;
										}
										break ;
									case (int)CPP_TYPE.CPPTYPE_BOOL :
										for( int k = 1 ; k <= realCount ; ++ k ){
											buffer.WriteBool ( luaT.CheckBooleanI ( k ) ) ;
										}
										if( realCount < aryCount ){
											buffer.FillZeroBytes ( aryCount - realCount ) ;
										}
										break ;
									case (int)CPP_TYPE.CPPTYPE_POINT3D :
										for( int k = 1 ; k <= realCount ; ++ k ){
											buffer.WriteVector3 ( luaT.CheckVector3I ( k ) ) ;
										}
										if( realCount < aryCount ){
											buffer.FillZeroBytes ( 4 * 3 * ( aryCount - realCount ) ) ;
										}
										break ;
									case (int)CPP_TYPE.CPPTYPE_STRUCT : {
											StructDescriptor desc = FindStructDescriptor ( field.struct_type ) ;
											if( null == desc ){
												Debug.LogErrorFormat ("can not find protocol or struct : {0} " , field.struct_type ) ;
												return false ;
											}
											// Struct arrays cannot be padded, so a table shorter
											// than aryCount fails.
											if( realCount < aryCount ){
												Debug.LogErrorFormat ("can't fill nil struct , please check count : {0} , {1} " , des.name , field.name ) ;
												return false ;
											}
											for( int k = 1 ; k <= realCount ; ++ k ){
												using( LuaTable luaS =  luaT.CheckLuaTableI( k )) {
													if( !Serialize ( buffer , desc , luaS ) ){
														return false ;
													}
												}
											}
											break ;
										}
									default :
										break ;
									}
								}else{
									//	with none data
									switch( field.cpp_type ){
									// A nil or non-table value writes the full width as zeros;
									// e.g. aryCount 4 of POINT3D gives 48 zero bytes.
									case (int)CPP_TYPE.CPPTYPE_INT32 :
										buffer.FillZeroBytes ( 4 * aryCount ) ;
										break ;
									case (int)CPP_TYPE.CPPTYPE_UINT32 :
										buffer.FillZeroBytes ( 4 * aryCount ) ;
										break ;
									case (int)CPP_TYPE.CPPTYPE_INT8 :
										buffer.FillZeroBytes ( aryCount ) ;
										break ;
									case (int)CPP_TYPE.CPPTYPE_INT16 :
										buffer.FillZeroBytes ( 2 * aryCount ) ;
										break ;
									case (int)CPP_TYPE.CPPTYPE_UINT16 :
										buffer.FillZeroBytes ( 2 * aryCount ) ;
										break ;
									case (int)CPP_TYPE.CPPTYPE_INT64 :
										buffer.FillZeroBytes ( 8 * aryCount ) ;
										break ;
									case (int)CPP_TYPE.CPPTYPE_UINT64 :
										buffer.FillZeroBytes ( 8 * aryCount ) ;
										break ;
									case (int)CPP_TYPE.CPPTYPE_FLOAT :
										buffer.FillZeroBytes ( 4 * aryCount ) ;
										break ;
									case (int)CPP_TYPE.CPPTYPE_DOUBLE :
										buffer.FillZeroBytes ( 8 * aryCount ) ;
										break ;
									case (int)CPP_TYPE.CPPTYPE_BOOL :
										buffer.FillZeroBytes ( aryCount ) ;
										break ;
									case (int)CPP_TYPE.CPPTYPE_POINT3D :
										buffer.FillZeroBytes ( 4 * 3 * aryCount ) ;
										break ;
									case (int)CPP_TYPE.CPPTYPE_STRUCT : {
										// Fails like a short struct table: nothing can fill the layout.
										Debug.LogErrorFormat ("excepted struct array got nil , field : {0} in struct : {1}" , field.name , des.name ) ;
										return false ;
									}
									}
								}
							}
						}
					}
				}
			}
			return true ;
		}

		//	返回Lua层的一个表（数据格式必须按照MESSAGE定义的来），调用这个函数会序列化为一个C#的byte[]
		[NoToLuaAttribute]
		static public byte[] FromLuaTable( LuaTable msg , out SGameMsgHead msgHead ){

			// The flag is cleared so that the check before returning reflects only this message.
			LuaTableExtension.ExpectionRaised = false ;
			msgHead = new SGameMsgHead ();
			using ( LuaTable luaH = msg.CheckLuaTable( "MESSAGE_HEAD") ) {
				if( null == luaH ){
					Debug.LogError ("miss message head : " ) ;
					return null ;
				}
				// Head values are narrowed like Serialize's scalars. ExternalLen is never set here
				// and is written as 0.
				msgHead.DestEndPoint = (byte)(int)luaH.CheckNumber ( "DestEndPoint" ) ;
				msgHead.SrcEndPoint = (byte)(int)luaH.CheckNumber ( "SrcEndPoint" ) ;
				msgHead.KeyModule = (UInt16)(int)luaH.CheckNumber ( "KeyModule" ) ;
				msgHead.KeyAction = (UInt16)(int)luaH.CheckNumber ( "KeyAction" ) ;
			}
			string name = ProtocolCenter.FindStructName ( msgHead.KeyModule , msgHead.KeyAction ) ;
			if (String.IsNullOrEmpty (name)) {
				Debug.LogErrorFormat ("Protocol Number is not maped : #< {0} ># #< {1} >#" , msgHead.KeyModule , msgHead.KeyAction ) ;
				return null ;
			}
			// Layout is a 2-byte length placeholder, the 8-byte header, then the body. The
			// placeholder is patched once the total size is known.
			ByteBuffer buffer = ByteBuffer.CreateWriter () ;

			//	write len and stub 
			buffer.WriteUInt16(0);
			//	write header
			msgHead.WriteToBuffer ( buffer ) ;

			//	write body
			if ("bytes" == name) {
				// A bytes message sends MESSAGE_BODY's buffer as it is; a null message sends the
				// header alone.
				byte[] bufs = msg.CheckByteBuffer ( "MESSAGE_BODY" ) ;
				if( null == bufs ){
					Debug.LogErrorFormat ("Byte Buffer: Message Body is null #< {0} ># #< {1} >#" , msgHead.KeyModule , msgHead.KeyAction ) ;
					ByteBuffer.Release ( buffer ) ;
					return null ;
				}
				buffer.WriteBytes (bufs, bufs.Length);
			} else if ("null" == name) {
			} else {
				using ( LuaTable body = msg.CheckLuaTable( "MESSAGE_BODY" )) {
					StructDescriptor pdesc = ProtocolCenter.FindStructDescriptor ( name ) ;
					if( null == pdesc ){
						Debug.LogErrorFormat ("Protocol Number is not maped : #< {0} ># #< {1} >#" , msgHead.KeyModule , msgHead.KeyAction ) ;
						ByteBuffer.Release ( buffer ) ;
						return null ;
					}
					// A nil body is accepted only for a struct with no fields, which then writes
					// no body bytes.
					if( null != body ) {
						try {
							if (!ProtocolCenter.Serialize (buffer, pdesc, body)) {
								Debug.LogErrorFormat ("serialize message failed : {0},{1},{2}" , msgHead.KeyModule , msgHead.KeyAction , pdesc.name ) ;
								ByteBuffer.Release ( buffer ) ;
								return null ;
							}
						} catch (Exception e) {
							Debug.LogException (e);
							Debug.LogErrorFormat ("Protocol Serialize Exception ：#< {0} ># #< {1} ># #< {2} >#" , msgHead.KeyModule , msgHead.KeyAction , name ) ;
							ByteBuffer.Release ( buffer ) ;
							return null ;
						}
					}else{
						//	miss body but structure is not empty !
						if ( null != pdesc && pdesc.fields.Length != 0 ) {
							Debug.LogErrorFormat ("Message Body is null , but Protocol expect fields #< {0} ># #< {1} >#" , msgHead.KeyModule , msgHead.KeyAction ) ;
							ByteBuffer.Release ( buffer ) ;
							return null ;
						}
					}
				}	
			}

			// A raised flag is only logged; the packet is still built and returned.
			if (LuaTableExtension.ExpectionRaised) {
				Debug.LogErrorFormat ("in Protocol Serialize , LuaTableExtension raised exception : #< {0} >#" , name ) ;
				LuaTableExtension.ExpectionRaised = false ;
			}

			// The limit counts the whole packet including its prefix: 65535 total bytes is the
			// largest accepted, giving a length field of 65533.
			byte[] bytes = buffer.ToBytes() ;
			ByteBuffer.Release ( buffer ) ;

			//	check size
			if (bytes.Length > 65535 ) {
				Debug.LogErrorFormat("the Send Package is to large : #< {0} ># #< {1} ># , len := {2} , structName := {3}" ,
				                     msgHead.KeyModule , msgHead.KeyAction , bytes.Length , name ) ;
				return null ;
			}

			//	fill length 
			UInt16 len = (UInt16)(bytes.Length - 2 );
			// The length excludes its own two bytes and is stored in BitConverter's machine byte
			// order; e.g. a null message of 10 bytes stores 8.
			byte[] ulen = BitConverter.GetBytes (len);
			bytes[0] = ulen[0] ;
			bytes[1] = ulen[1] ;

			return bytes ;
		}

		//	直接调用这个发送数据给服务器
		[NoToLuaAttribute]
		static public bool SendMessage( CLuaConnection conn , INetMessage msg , int key_module , int key_action , int dest_end_point , int src_end_point ){

			if ( null == conn ){
				return false ;
			}

			// Same framing as FromLuaTable, with the body written by the message itself;
			// ExternalLen stays 0.
			ByteBuffer buffer = ByteBuffer.CreateWriter () ;
			
			//	write len and stub 
			buffer.WriteUInt16(0);
			//	write header
			SGameMsgHead msgHead = new SGameMsgHead();
			// Endpoints and keys are narrowed, so a key_module of 65536 is sent as 0.
			msgHead.DestEndPoint = (byte)dest_end_point ;
			msgHead.SrcEndPoint = (byte)src_end_point ;
			msgHead.KeyModule = (UInt16)key_module ;
			msgHead.KeyAction = (UInt16)key_action ;
			msgHead.WriteToBuffer ( buffer ) ;

			//	write body
			try {
				msg.WriteToBuffer( buffer );
			} catch (Exception e) {
				Debug.LogException (e);
				Debug.LogErrorFormat ("Protocol Serialize Exception ：#< {0} ># #< {1} ># #< {2} >#" , msgHead.KeyModule , msgHead.KeyAction , msg.GetType().Name ) ;
				ByteBuffer.Release ( buffer ) ;
				return false ;
			}
			
			byte[] bytes = buffer.ToBytes() ;
			ByteBuffer.Release ( buffer ) ;
			// The buffer is already released at this point, so each path after the write returns
			// it exactly once.
			if (bytes.Length > 65535 ) {
				Debug.LogErrorFormat("the Send Package is to large : #< {0} ># #< {1} ># , len := {2} , structName := {3}" , msgHead.KeyModule , msgHead.KeyAction , bytes.Length , msg.GetType().Name ) ;
				return false ;
			}

			//	fill length 
			UInt16 len = (UInt16)(bytes.Length - 2 );
			byte[] ulen = BitConverter.GetBytes (len);
			bytes[0] = ulen[0] ;
			bytes[1] = ulen[1] ;
			
			return conn.SendMessage ( bytes , msgHead ) ;
		}

		/// <summary>
		/// Diagnostic only: when fewer than needCount bytes remain, it logs up to 300 bytes from
		/// offset. Printable ASCII appears as characters, other nonzero bytes as unpadded hex (so
		/// 10 shows as A), and zeros are dropped. It never changes offset and catches its own
		/// exceptions.
		/// </summary>
		public static void CheckBreakedString( byte[] buffer , int offset , int needCount ){
			try{
				if( buffer.Length - offset < needCount ){
					StringBuilder sb = new StringBuilder () ;
					int ed = Math.Min(buffer.Length , offset + 300 );
					for( int i = offset ; i < ed ; ++ i ){
						byte c = buffer[i] ;
						if( c != 0 ) {
							if( 31 < c && c < 127 ){
								sb.Append ( (char)c ) ;
							}else{
								sb.AppendFormat ( "{0:X}" , c ) ;
							}
						}
					}
					sb.Append ( "..." ) ;
					calrivioLogUtil.GError ( "bytes field length large than buffer : count:{0} , offset:{1}, length:{2} . \n {3}" , needCount , offset , buffer.Length , sb.ToString() ) ;
				}
			}catch(Exception e){
				Debug.LogException( e );
			}
		}
	}


}
