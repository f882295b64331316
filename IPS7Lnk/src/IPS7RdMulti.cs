/*
 * One request of a multi read (IPS7.RdMulti, IPS7.RdMultiBuffered, IPS7.RdMultiCalcPacketCnt).
 * A definition method fills the driver's request struct Rq and gives the request its own data
 * buffer m_Buf, pinned for the object's life, which Rq.Data points at. GetData copies the values
 * of the last read from m_Buf into the caller's array.
 */
using System;
using System.Runtime.InteropServices;

namespace IPS7Lnk
{
	public class IPS7RdMulti
	{
		/// <summary>
		/// The driver's request record: the definition methods fill its address and type fields,
		/// the reads fill Result, and Data holds the address of m_Buf.
		/// </summary>
		internal IPS7_RQ_MULTI Rq;
		/// <summary>
		/// E_NOERR after a successful definition and E_MEMERR when Define could not size or
		/// allocate m_Buf; the next definition resets it.
		/// </summary>
		internal int ErrMemSize;
		internal int m_Index;
		internal int m_BufLen;
		internal byte [] m_Buf;
		/// <summary>
		/// Pins m_Buf so the address stored in Rq.Data stays valid while the driver writes into it;
		/// released in Define before re-pinning and in the finalizer.
		/// </summary>
		GCHandle m_hBuf;

		~IPS7RdMulti()
		{
			// An object that was never defined has a default handle that is not allocated, so this
			// check keeps Free from throwing.
			if(m_hBuf.IsAllocated)
				m_hBuf.Free();
		}

		unsafe void Define(char DataArea, uint DBNr, uint Start, uint StartBit, uint Cnt, int S7Type, PCDataType PcType, int ElemSize)
		{
			Rq.DataArea = DataArea;
			Rq.DBNr = (int)DBNr;
			Rq.Start = (int)Start;
			Rq.StartBit = (int)StartBit;
			Rq.Cnt = (int)Cnt;
			Rq.DataType = S7Type;
			Rq.PcDataType = (int)PcType;
			// Redefining releases the old pin first, so the previous buffer can be collected.
			if(m_hBuf.IsAllocated)
				m_hBuf.Free();
			try
			{
				// The size is Cnt times the PC element size, e.g. Word with Cnt 150 gives 300
				// bytes. The cast sits inside checked, so Cnt = uint.MaxValue overflows int and
				// lands in the catch.
				m_Buf = new byte [checked((int)Cnt * ElemSize)];
				m_BufLen = m_Buf.Length;
				ErrMemSize = IPS7.Result.E_NOERR;
				m_hBuf = GCHandle.Alloc(m_Buf, GCHandleType.Pinned);
				Rq.Data = (void *)m_hBuf.AddrOfPinnedObject();
			}
			catch(Exception ex) when (ex is OutOfMemoryException || ex is OverflowException)
			{
				m_Buf = null;
				m_BufLen = 0;
				ErrMemSize = IPS7.Result.E_MEMERR;
				// A null Data and zero length mark the request as having no buffer; GetData then
				// copies nothing.
				Rq.Data = null;
			}
		}

		public void Byte(char DataArea, uint DBNr, uint Start, uint Cnt, ref byte Buf)
		{
			Define(DataArea, DBNr, Start, 0, Cnt, S7DataTypes.IPS7_BYTE, PCDataType.BYTE, 1);
		}

		public void Word(char DataArea, uint DBNr, uint Start, uint Cnt, ref ushort Buf)
		{
			Define(DataArea, DBNr, Start, 0, Cnt, S7DataTypes.IPS7_WORD, PCDataType.WORD16, 2);
		}

		/// <summary>
		/// S7 INT values arrive converted to doubles, eight bytes each, so the caller's destination
		/// is a double array.
		/// </summary>
		public void Int16(char DataArea, uint DBNr, uint Start, uint Cnt, ref double Buf)
		{
			Define(DataArea, DBNr, Start, 0, Cnt, S7DataTypes.IPS7_INT, PCDataType.DOUBLE, 8);
		}

		public void Real(char DataArea, uint DBNr, uint Start, uint Cnt, ref double Buf)
		{
			Define(DataArea, DBNr, Start, 0, Cnt, S7DataTypes.IPS7_REAL, PCDataType.DOUBLE, 8);
		}

		public void DWord(char DataArea, uint DBNr, uint Start, uint Cnt, ref uint Buf)
		{
			Define(DataArea, DBNr, Start, 0, Cnt, S7DataTypes.IPS7_DWORD, PCDataType.WORD32, 4);
		}

		public void Timer(char DataArea, uint DBNr, uint Start, uint Cnt, ref uint Buf)
		{
			Define(DataArea, DBNr, Start, 0, Cnt, S7DataTypes.IPS7_TIMER, PCDataType.WORD32, 4);
		}

		/// <summary>
		/// One byte per bit: Cnt 8 from bit 0 fills eight bytes, each 0 or 1.
		/// </summary>
		public void Bit(char DataArea, uint DBNr, uint Start, uint StartBit, uint Cnt, byte [] Buf)
		{
			Define(DataArea, DBNr, Start, StartBit, Cnt, S7DataTypes.IPS7_BIT, PCDataType.BYTE, 1);
		}

		/// <summary>
		/// Copies m_BufLen bytes of the last read to Dest, which must have room for Cnt values.
		/// </summary>
		unsafe void Copy(void *Dest)
		{
			// Zero after a failed definition or a zero Cnt, in which case Dest is left untouched.
			if(m_BufLen > 0)
				Marshal.Copy(m_Buf, 0, (IntPtr)Dest, m_BufLen);
		}

		public unsafe void GetData(ref byte Buf)
		{
			fixed(byte *p = &Buf) Copy(p);
		}

		public unsafe void GetData(byte [] Buf)
		{
			// An empty Buf throws at Buf[0] before any copy.
			fixed(byte *p = &Buf[0]) Copy(p);
		}

		public unsafe void GetData(ref ushort Buf)
		{
			fixed(ushort *p = &Buf) Copy(p);
		}

		public unsafe void GetData(ref double Buf)
		{
			fixed(double *p = &Buf) Copy(p);
		}

		public unsafe void GetData(ref uint Buf)
		{
			fixed(uint *p = &Buf) Copy(p);
		}

		public int Cnt { get { return Rq.Cnt; } }
		public int Start { get { return Rq.Start; } }
		public int StartBit { get { return Rq.StartBit; } }
		public int DataArea { get { return Rq.DataArea; } }
		public int DBNr { get { return Rq.DBNr; } }
		/// <summary>
		/// Settable so a caller can reset results between multi reads.
		/// </summary>
		public int Result { get { return Rq.Result; } set { Rq.Result = value; } }
		/// <summary>
		/// Carried in Rq for the caller; this class never reads them.
		/// </summary>
		public int UserData0 { get { return Rq.UserData_0; } set { Rq.UserData_0 = value; } }
		public int UserData1 { get { return Rq.UserData_1; } set { Rq.UserData_1 = value; } }
	}
}
