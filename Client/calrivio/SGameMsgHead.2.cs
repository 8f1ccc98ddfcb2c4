/*
 * Holds the 8-byte game message header (destination and source endpoint bytes, then module, action
 * and ExternalLen as 16-bit values) and reads or writes it in that order; luaParse is not part of
 * the wire layout.
 */
using System;
using System.Text;

using UnityEngine ;

using torvefen ;

namespace calrivio
{
	public struct SGameMsgHead : INetMsgHead
	{
		public byte DestEndPoint ;
		public byte SrcEndPoint ;
		public UInt16 KeyModule ;
		public UInt16 KeyAction ;
		public UInt16 ExternalLen ;

		/// <summary>
		/// Returns the offset just past the header, which is offset plus 8.
		/// </summary>
		public int ReadFromBytes(byte[] src , int offset )
		{
			DestEndPoint = src[offset++];
			SrcEndPoint  = src[offset++];
			KeyModule = MsgConvert.ReadUInt16(src,ref offset);
			KeyAction = MsgConvert.ReadUInt16(src,ref offset);
			ExternalLen = MsgConvert.ReadUInt16(src,ref offset);
			return offset ;
		}

		public void WriteToBuffer(ByteBuffer writer)
		{
			writer.WriteByte(DestEndPoint);
			writer.WriteByte(SrcEndPoint);
			writer.WriteUInt16(KeyModule);
			writer.WriteUInt16(KeyAction);
			writer.WriteUInt16(ExternalLen);
		}

		public void WriteToBytes(byte[] dest , int offset)
		{
			dest[ offset++] = DestEndPoint;
			dest[ offset++] = SrcEndPoint;
			Array.Copy ( MsgConvert.GetBytes(KeyModule) , 0 ,dest , offset , 2 );
			offset += 2 ;
			Array.Copy ( MsgConvert.GetBytes(KeyAction) , 0 , dest , offset , 2 );
			offset += 2 ;
			Array.Copy ( MsgConvert.GetBytes(ExternalLen) , 0 , dest , offset , 2 );
		}

		/// <summary>
		/// Puts the module in the upper 32 bits: module 3, action 5 gives 0x0000000300000005.
		/// </summary>
		public ulong GetKey()
		{
			ulong key = KeyModule;
			key <<= 32;
			key += (uint)KeyAction;
			return key;
		}

		public bool luaParse ;
	}
}
