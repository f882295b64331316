/*
 * Wraps a native PLC driver in one instance class, IPS7, which keeps the connection handle from an
 * open call and passes it to every later read, write, bit, batch and status call. Each public
 * method returns the driver's integer status unchanged, or a Result constant when the wrapper
 * rejects the call itself. Managed arrays are pinned while each native call runs, and single
 * values go through the address of a local or a parameter. An instance must be opened before data
 * calls, and it must be closed before it can be opened again. The buffered batch reader also keeps
 * a growing byte buffer on the instance between calls.
 */
using System;
using System.Runtime.InteropServices;

namespace IPS7Lnk
{
	// <summary>
	// Klasse die den Zugriff auf die Siemens S7-CPU über die IPS7LNK.DLL darstellt.
	// </summary>
	public class IPS7 
	{
		/// <summary>
		/// Plain integer codes; each SubNet variant of the 300/400 codes is its base code plus ten,
		/// for example 0 and 10, 1 and 11.
		/// </summary>
		public struct AM
		{
			public const int OP_S7300_400 = 0;
			public const int PG_S7300_400 = 1;
			public const int S7200 = 2;
			public const int OP_S7300_400_SubNet = 10;
			public const int PG_S7300_400_SubNet = 11;

		}

		/// <summary>
		/// Status codes: 0 is success and most failures are negative, but E_NODATA and E_DEMOOVER
		/// are positive, so a sign test alone does not separate them from success.
		/// </summary>
		public struct Result
		{
			public const int E_NOERR = 0;
			public const int E_NODATA = 2;
			public const int E_TIMEOUT = -1;
			public const int E_NORESOURCE = -2;
			public const int E_REFNOTOPEN = -3;
			public const int E_GENERAL = -5;
			public const int E_CPU_NOTFOUND = -6;
			public const int E_SOCKERR = -7;
			public const int E_MEMERR = -8;
			public const int E_RANGEERR = -9;
			public const int E_ACCESSMODE = -10;
			public const int E_TYPE_NOTSUPPORTED = -11;
			public const int E_PC_BUFSIZE = -20;
			public const int E_ALREADY_OPENED = -21;
			public const int E_BADDATATYPE = -30;
			public const int E_PC_S7_DATATYPE_BAD_REL = -31;
			public const int E_BADDATACOUNT = -32;
			public const int E_SUPPORT_NO_BITARRAY = -33;
			public const int IPS7_E_BADREF = -99;
			public const int E_DEMOOVER = 0x1234;
			/// <summary>
			/// The batch methods write this into the Result field of entries that were never sent
			/// because another entry in the same batch failed its memory check.
			/// </summary>
			public const int E_NOT_YET_PROCESSED = - 88 ;
		}

		/// <summary>
		/// Letters passed as the DataArea char; German and English names share a code, for example
		/// Input and Eingang are both 'E'. The char widens to uint for the driver call, so 'D'
		/// reaches it as 68.
		/// </summary>
		public struct DA
		{
			public const char DB = 'D';
			public const char Eingang = 'E';
			public const char Input = 'E';
			public const char Ausgang = 'A';
			public const char Output = 'A';
			public const char Merker = 'M';
			public const char Flags = 'M';
			public const char Timer = 'T';
			public const char Counter = 'Z';
			public const char Zaehler = 'Z';
		}

		/// <summary>
		/// The driver handle, where -1 means no connection. The open methods store whatever the
		/// driver returns here, so a failed open leaves a negative error code, and a later open
		/// still proceeds because the guard only rejects values of zero or more.
		/// </summary>
		protected int m_Ref;
		/// <summary>
		/// Starts closed, with the batch buffer length matching the one-byte m_Buf initializer.
		/// </summary>
		public IPS7()
		{
			m_Ref = -1; 
			m_BufLen = 1;
		}
		
		/// <summary>
		/// A bare file name, so the system's DLL search order decides which copy is loaded, and
		/// this happens on the first call to any import.
		/// </summary>
		const string IPS7LNKPATH = "ips7lnk.dll";

		/// <summary>
		/// Imports declared without a CallingConvention use the default, Winapi, which is stdcall
		/// on Windows, so every import here shares one convention.
		/// </summary>
		[DllImport(IPS7LNKPATH ,EntryPoint="IPS7OpenEx",CallingConvention=CallingConvention.StdCall)]
		internal static extern int IPS7OpenEx(string IPAdr,uint Rack,uint Slot,uint SubNetId,uint DstMPIAdr, uint AccessMode, uint RxTimeout,uint TxTimeout,uint ConnectTimeout);

		[DllImport(IPS7LNKPATH,EntryPoint="IPS7OpenS7200",CallingConvention=CallingConvention.StdCall)]
		internal static extern int IPS7OpenS7200(string IPAdr,uint Rack,uint Slot,uint RxTimeout,uint TxTimeout,uint ConnectTimeout);

		[DllImport(IPS7LNKPATH,EntryPoint="IPS7OpenPG",CallingConvention=CallingConvention.StdCall)]
		internal static extern int IPS7OpenPG(string IPAdr,uint Rack,uint Slot,uint RxTimeout,uint TxTimeout,uint ConnectTimeout);

		[DllImport(IPS7LNKPATH,EntryPoint="IPS7Open",CallingConvention=CallingConvention.StdCall)]
		internal static extern int IPS7Open(string IPAdr,uint Rack,uint Slot,uint RxTimeout,uint TxTimeout,uint ConnectTimeout);

		[DllImport(IPS7LNKPATH,EntryPoint="IPS7Close",CallingConvention=CallingConvention.StdCall)]
		static extern int IPS7Close(int Ref);

		[DllImport(IPS7LNKPATH,EntryPoint="IPS7GetSockErr",CallingConvention=CallingConvention.StdCall)]
		static extern int IPS7GetSockErr(int Ref);

		/// <summary>
		/// Several overloads bind the same export to different managed buffer types. The array
		/// forms use SizeParamIndex 4, so the marshaler takes the element count from the count
		/// argument, while the pointer forms pass the address straight through and leave sizing to
		/// the caller.
		/// </summary>
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7RdPlcW",CallingConvention=CallingConvention.StdCall)]
		static extern int IPS7RdPlcW(int Ref,uint Typ,uint DBNr,uint AbWort,uint WortAnz, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)]ushort[] Buf);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7RdPlcW")]
		static unsafe extern int IPS7RdPlcW(int Ref,uint Typ,uint DBNr,uint AbWort,uint WortAnz,ushort *Buf);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7RdPlcW",CallingConvention=CallingConvention.StdCall)]
		static extern int IPS7RdPlcW(int Ref,uint Typ,uint DBNr,uint AbWort,uint WortAnz, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)]short[] Buf);

		[DllImport(IPS7LNKPATH,EntryPoint="IPS7RdDW",CallingConvention=CallingConvention.StdCall)]
		static extern int IPS7RdDW(int Ref,uint Typ,uint DBNr,uint AbWort,uint WortAnz, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)]uint[] Buf);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7RdPlcW")]
		static unsafe extern int IPS7RdPlcW(int Ref,uint Typ,uint DBNr,uint AbWort,uint WortAnz,void *Buf);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7RdDW")]
		static unsafe extern int IPS7RdDW(int Ref,uint Typ,uint DBNr,uint AbWort,uint WortAnz,void *Buf);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7RdDW",CallingConvention=CallingConvention.StdCall)]
		static extern int IPS7RdDW(int Ref,uint Typ,uint DBNr,uint AbWort,uint WortAnz, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)]int[] Buf);

		[DllImport(IPS7LNKPATH,EntryPoint="IPS7WrPlcW")]
		static unsafe extern int IPS7WrPlcW(int Ref,uint Typ,uint DBNr,uint Ab,uint Anz,void *Buf);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7WrDW")]
		static unsafe extern int IPS7WrDW(int Ref,uint Typ,uint DBNr,uint Ab,uint Anz,void *Buf);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7WrPlcW")]
		static extern int IPS7WrPlcW(int Ref,uint Typ,uint DBNr,uint Ab,uint Anz, [In,  MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)]ushort[] Buf);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7WrPlcW")]
		static extern int IPS7WrPlcW(int Ref,uint Typ,uint DBNr,uint Ab,uint Anz, [In,  MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)]short[] Buf);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7WrDW")]
		static extern int IPS7WrDW(int Ref,uint Typ,uint DBNr,uint Ab,uint Anz, [In,  MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)]uint[] Buf);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7WrDW")]
		static extern int IPS7WrDW(int Ref,uint Typ,uint DBNr,uint Ab,uint Anz, [In,  MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)]int[] Buf);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7RdReal",CallingConvention=CallingConvention.StdCall)]
		static extern int IPS7RdReal(int Ref,uint Typ,uint DBNr,uint Ab,uint Anz, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)]double[] Buf);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7RdReal")]
		static unsafe extern int IPS7RdReal(int Ref,uint Typ,uint DBNr,uint Ab,uint Anz,void *Buf);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7WrReal",CallingConvention=CallingConvention.StdCall)]
		static extern int IPS7WrReal(int Ref,uint Typ,uint DBNr,uint Ab,uint Anz, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)]double[] Buf);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7WrReal")]
		static unsafe extern int IPS7WrReal(int Ref,uint Typ,uint DBNr,uint Ab,uint Anz,void *Buf);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7RdB",CallingConvention=CallingConvention.StdCall)]
		static extern int IPS7RdB(int Ref,uint Typ,uint DBNr,uint Ab,uint Anz, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)]byte[] Buf);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7RdB",CallingConvention=CallingConvention.StdCall)]
		static extern int IPS7RdB(int Ref,uint Typ,uint DBNr,uint Ab,uint Anz, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)]char[] Buf);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7WrB",CallingConvention=CallingConvention.StdCall)]
		static extern int IPS7WrB(int Ref,uint Typ,uint DBNr,uint Ab,uint Anz, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)]byte[] Buf);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7WrB",CallingConvention=CallingConvention.StdCall)]
		static extern int IPS7WrB(int Ref,uint Typ,uint DBNr,uint Ab,uint Anz, [In, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=4)]char[] Buf);

		[DllImport(IPS7LNKPATH,EntryPoint="IPS7WrB",CallingConvention=CallingConvention.StdCall)]
		static unsafe extern int IPS7WrB(int Ref,uint Typ,uint DBNr,uint Ab,uint Anz,void *Buf);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7RdB",CallingConvention=CallingConvention.StdCall)]
		static unsafe extern int IPS7RdB(int Ref,uint Typ,uint DBNr,uint Ab,uint Anz,void *Buf);

		/// <summary>
		/// Bit calls address one bit by byte offset and bit number instead of by a count; the read
		/// returns that bit into a single byte through the pointer.
		/// </summary>
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7RdBit")]
		static unsafe extern int IPS7RdBit(int Ref,uint Typ,uint DBNr,uint Byte,uint Bit,void *Buf);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7WrBit")]
		static extern int IPS7WrBit(int Ref,uint Typ,uint DBNr,uint Byte,uint Bit,uint Wert);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7SetBit")]
		static extern int IPS7SetBit(int Ref,uint Typ,uint DBNr,uint Byte,uint Bit);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7ResetBit")]
		static extern int IPS7ResetBit(int Ref,uint Typ,uint DBNr,uint Byte,uint Bit);


		/// <summary>
		/// Both batch imports take a pointer to a contiguous array of request structs plus its
		/// length; after IPS7RdMulti returns, the wrappers read each entry's Result field back from
		/// that array.
		/// </summary>
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7RdMulti",CallingConvention=CallingConvention.StdCall)]
		static unsafe extern int IPS7RdMulti(int Ref,IPS7_RQ_MULTI *pRqList, uint Cnt);
		[DllImport(IPS7LNKPATH,EntryPoint="IPS7RdMultiCalcPacketCnt",CallingConvention=CallingConvention.StdCall)]
		static unsafe extern int IPS7RdMultiCalcPacketCnt(int Ref,IPS7_RQ_MULTI *pRqList, uint Cnt);

		[DllImport(IPS7LNKPATH,EntryPoint="IPS7GetConnectStatus",CallingConvention=CallingConvention.StdCall)]
		static extern int IPS7GetConnectStatus(int Ref);

		[DllImport(IPS7LNKPATH,EntryPoint="IPS7SetKeepAlive",CallingConvention=CallingConvention.StdCall)]
		static extern int IPS7SetKeepAlive(int Ref, uint AliveInterval, uint AliveTime);

		[DllImport(IPS7LNKPATH,EntryPoint="IPS7Connect",CallingConvention=CallingConvention.StdCall)]
		static extern int IPS7Connect(int Ref);

		/// <summary>
		/// Refuses with E_ALREADY_OPENED while a handle of zero or more is held. Otherwise the
		/// driver result becomes the new handle and is also returned, so a return of zero or more
		/// is the handle and a negative return is the error.
		/// </summary>
		public int Open(string IPAdr,uint Rack,uint Slot,uint RxTimeout,uint TxTimeout,uint ConnectTimeout)
		{
			if(m_Ref >= 0)
				return Result.E_ALREADY_OPENED;
			m_Ref = IPS7Open(IPAdr,Rack,Slot,RxTimeout,TxTimeout,ConnectTimeout);
			return m_Ref;
		}

		/// <summary>
		/// Same guard and handle rule as Open, using the driver's open call for this variant.
		/// </summary>
		public int OpenS7200(string IPAdr,uint Rack,uint Slot,uint RxTimeout,uint TxTimeout,uint ConnectTimeout)
		{
			if(m_Ref >= 0)
				return Result.E_ALREADY_OPENED;
			m_Ref = IPS7OpenS7200(IPAdr,Rack,Slot,RxTimeout,TxTimeout,ConnectTimeout);
			return m_Ref;
		}

		/// <summary>
		/// Same guard and handle rule as Open, using the driver's open call for this variant.
		/// </summary>
		public int OpenPG(string IPAdr,uint Rack,uint Slot,uint RxTimeout,uint TxTimeout,uint ConnectTimeout)
		{
			if(m_Ref >= 0)
				return Result.E_ALREADY_OPENED;
			m_Ref = IPS7OpenPG(IPAdr,Rack,Slot,RxTimeout,TxTimeout,ConnectTimeout);
			return m_Ref;
		}

		/// <summary>
		/// Same guard and handle rule as Open; the subnet, destination address and access mode
		/// values are passed through unchecked.
		/// </summary>
		public int OpenEx(string IPAdr,uint Rack,uint Slot,uint SubNetId,uint DstMPIAdr, uint AccessMode, uint RxTimeout,uint TxTimeout,uint ConnectTimeout)
		{
			if(m_Ref >= 0)
				return Result.E_ALREADY_OPENED;
			m_Ref = IPS7OpenEx(IPAdr,Rack,Slot,SubNetId,DstMPIAdr,AccessMode,RxTimeout,TxTimeout,ConnectTimeout);
			return m_Ref;
		}

		/// <summary>
		/// Resets the handle to -1 whatever the driver reports, so the instance can be reopened
		/// even when closing failed; the driver's status is still returned.
		/// </summary>
		public int Close()
		{
			int l = IPS7Close(m_Ref);
			m_Ref = -1;
			return l; 
		}

		/// <summary>
		/// Asks the driver for the last socket error recorded on the current handle.
		/// </summary>
		public int GetSockErr()
		{
			return IPS7GetSockErr(m_Ref);
		}

		/// <summary>
		/// Returns E_PC_BUFSIZE (-20) before any I/O when the array holds fewer than Cnt elements,
		/// for example Cnt 10 into a byte[8]. A null array throws NullReferenceException from
		/// GetLength. The fixed block pins the array so the garbage collector cannot move it while
		/// the driver writes into it, and an empty array pins to a null pointer.
		/// </summary>
		public unsafe int Rd(char DataArea, uint DBNo, uint Start, uint Cnt, byte[] Buf)
		{
			int l =  Buf.GetLength(0);
			if(l < Cnt)
				return Result.E_PC_BUFSIZE;
			int l1;
			fixed (byte *pBuf = Buf)
			{
				l1 = IPS7RdB(m_Ref,DataArea,DBNo,Start,Cnt,pBuf);
			}
			return l1;
		}

		/// <summary>
		/// Routes a char array through the byte read; the length check counts chars against Cnt,
		/// and each char takes two bytes in memory.
		/// </summary>
		public unsafe int Rd(char DataArea, uint DBNo, uint Start, uint Cnt, char[] Buf)
		{
			int l =  Buf.GetLength(0);
			if(l < Cnt)
				return Result.E_PC_BUFSIZE;
			int l1;
			fixed (char *pBuf = Buf)
			{
				l1 = IPS7RdB(m_Ref,DataArea,DBNo,Start,Cnt,pBuf);
			}
			return l1;
		}

		/// <summary>
		/// Reads one word into a local and copies it out only when the driver returns 0, so after
		/// any error the caller's variable keeps its previous value.
		/// </summary>
		public unsafe int Rd(char DataArea, uint DBNo, uint Start, ref ushort Buf)
		{
			ushort l;
			int l1 = IPS7RdPlcW(m_Ref,DataArea,DBNo,Start,1,&l);
			if(l1 == 0)
				Buf = l;
			return l1;
		}

		/// <summary>
		/// Reads Cnt words starting at Start, with the same length check and pinning as the byte
		/// overload.
		/// </summary>
		public unsafe int Rd(char DataArea, uint DBNo, uint Start, uint Cnt, ushort[] Buf)
		{
			int l =  Buf.GetLength(0);
			if(l < Cnt)
				return Result.E_PC_BUFSIZE;
			int l1;
			fixed (ushort *pBuf = Buf)
			{
				l1 = IPS7RdPlcW(m_Ref,DataArea,DBNo,Start,Cnt,pBuf);
			}
			return l1;
		}


		/// <summary>
		/// Signed variant of the single-word read, with the same copy-on-success rule.
		/// </summary>
		public unsafe int Rd(char DataArea, uint DBNo, uint Start, ref short Buf)
		{
			short l;
			int l1 = IPS7RdPlcW(m_Ref,DataArea,DBNo,Start,1,&l);
			if(l1 == 0)
				Buf = l;
			return l1;
		}
		
		public unsafe int Rd(char DataArea, uint DBNo, uint Start, uint Cnt, short[] Buf)
		{
			int l =  Buf.GetLength(0);
			if(l < Cnt)
				return Result.E_PC_BUFSIZE;
			int l1;
			fixed (short *pBuf = Buf)
			{
				l1 = IPS7RdPlcW(m_Ref,DataArea,DBNo,Start,Cnt,pBuf);
			}
			return l1;
		}

		/// <summary>
		/// Reads one double word through IPS7RdDW, copying it out only on success.
		/// </summary>
		public unsafe int Rd(char DataArea, uint DBNo, uint Start, ref uint Buf)
		{
			uint l;
			int l1 = IPS7RdDW(m_Ref,DataArea,DBNo,Start,1,&l);
			if(l1 == 0)
				Buf = l;
			return l1;
		}

		public unsafe int Rd(char DataArea, uint DBNo, uint Start, uint Cnt, uint[] Buf)
		{
			int l =  Buf.GetLength(0);
			if(l < Cnt)
				return Result.E_PC_BUFSIZE;
			int l1;
			fixed (uint *pBuf = Buf)
			{
				l1 = IPS7RdDW(m_Ref,DataArea,DBNo,Start,Cnt,pBuf);
			}
			return l1;
		}


		/// <summary>
		/// Signed double-word read with the same copy-on-success rule.
		/// </summary>
		public unsafe int Rd(char DataArea, uint DBNo, uint Start, ref int Buf)
		{
			int l;
			int l1 = IPS7RdDW(m_Ref,DataArea,DBNo,Start,1,&l);
			if(l1 == 0)
				Buf = l;
			return l1;
		}
		
		public unsafe int Rd(char DataArea, uint DBNo, uint Start, uint Cnt, int[] Buf)
		{
			int l =  Buf.GetLength(0);
			if(l < Cnt)
				return Result.E_PC_BUFSIZE;
			int l1;
			fixed (int *pBuf = Buf)
			{
				l1 = IPS7RdDW(m_Ref,DataArea,DBNo,Start,Cnt,pBuf);
			}
			return l1;
		}


		/// <summary>
		/// Mirrors the array read: an array that is too short gives E_PC_BUFSIZE without contacting
		/// the PLC; otherwise the array is pinned and passed with Cnt.
		/// </summary>
		public unsafe int Wr(char DataArea, uint DBNo, uint Start, uint Cnt, byte[] Buf)
		{
			int l = Buf.GetLength(0);
			if(l < Cnt)
				return Result.E_PC_BUFSIZE;
			int l1;
			fixed (byte *pBuf = Buf)
			{
				l1 = IPS7WrB(m_Ref,DataArea,DBNo,Start,Cnt,pBuf);
			}
			return l1;
		}
		public unsafe int Wr(char DataArea, uint DBNo, uint Start, uint Cnt, char[] Buf)
		{
			int l = Buf.GetLength(0);
			if(l < Cnt)
				return Result.E_PC_BUFSIZE;
			int l1;
			fixed (char *pBuf = Buf)
			{
				l1 = IPS7WrB(m_Ref,DataArea,DBNo,Start,Cnt,pBuf);
			}
			return l1;
		}
		
		/// <summary>
		/// Writes one word by passing the address of the by-value parameter, which lives in this
		/// call's frame, so no pinning is needed.
		/// </summary>
		public unsafe int Wr(char DataArea, uint DBNo, uint Start, ushort Value)
		{
			return IPS7WrPlcW(m_Ref,DataArea,DBNo,Start,1,&Value);
		}

		public unsafe int Wr(char DataArea, uint DBNo, uint Start, uint Cnt, ushort[] Buf)
		{
			int l = Buf.GetLength(0);
			if(l < Cnt)
				return Result.E_PC_BUFSIZE;
			int l1;
			fixed (ushort *pBuf = Buf)
			{
				l1 = IPS7WrPlcW(m_Ref,DataArea,DBNo,Start,Cnt,pBuf);
			}
			return l1;
		}
		
		public unsafe int Wr(char DataArea, uint DBNo, uint Start, uint Cnt, short[] Buf)
		{
			int l = Buf.GetLength(0);
			if(l < Cnt)
				return Result.E_PC_BUFSIZE;
			int l1;
			fixed (short *pBuf = Buf)
			{
				l1 = IPS7WrPlcW(m_Ref,DataArea,DBNo,Start,Cnt,pBuf);
			}
			return l1;
		}

		public unsafe int Wr(char DataArea, uint DBNo, uint Start, short Value)
		{
			return IPS7WrPlcW(m_Ref,DataArea,DBNo,Start,1,&Value);
		}

		/// <summary>
		/// Single double-word write, passed by parameter address like the word form.
		/// </summary>
		public unsafe int Wr(char DataArea, uint DBNo, uint Start, uint Value)
		{
			return IPS7WrDW(m_Ref,DataArea,DBNo,Start,1,&Value);
		}

		/// <summary>
		/// Same length check and pinning as the other array writes, here through the double-word
		/// routine.
		/// </summary>
		public unsafe int Wr(char DataArea, uint DBNo, uint Start, uint Cnt, uint[] Buf)
		{
			int l1;
			int l = Buf.GetLength(0);
			if(l < Cnt)
				return Result.E_PC_BUFSIZE;
			fixed (uint *pBuf = Buf)
			{
				l1 = IPS7WrDW(m_Ref,DataArea,DBNo,Start,Cnt,pBuf);
			}
			return l1;
		}

		public unsafe int Wr(char DataArea, uint DBNo, uint Start, int Value)
		{
			return IPS7WrDW(m_Ref,DataArea,DBNo,Start,1,&Value);
		}

		public unsafe int Wr(char DataArea, uint DBNo, uint Start, uint Cnt, int[] Buf)
		{
			int l1;
			int l = Buf.GetLength(0);
			if(l < Cnt)
				return Result.E_PC_BUFSIZE;
			fixed (int *pBuf = Buf)
			{
				l1 = IPS7WrDW(m_Ref,DataArea,DBNo,Start,Cnt,pBuf);
			}
			return l1;
		}

		/// <summary>
		/// The pointer overloads skip the length check and pinning, so the caller must supply at
		/// least Cnt elements at an address that stays fixed for the call.
		/// </summary>
		public unsafe int WrB(char DataArea, uint DBNo, uint Start, uint Cnt, byte *Buf)
		{
			return IPS7WrB(m_Ref,DataArea,DBNo,Start,Cnt,Buf);
		}

		public unsafe int WrW(char DataArea, uint DBNo, uint Start, uint Cnt, ushort *Buf)
		{
			return IPS7WrPlcW(m_Ref,DataArea,DBNo,Start,Cnt,Buf);
		}

		public unsafe int RdB(char DataArea, uint DBNo, uint Start, uint Cnt, byte *Buf)
		{
			return IPS7RdB(m_Ref,DataArea,DBNo,Start,Cnt,Buf);
		}

		public unsafe int RdW(char DataArea, uint DBNo, uint Start, uint Cnt, ushort *Buf)
		{
			return IPS7RdPlcW(m_Ref,DataArea,DBNo,Start,Cnt,Buf);
		}

		/// <summary>
		/// Reads one real into a double local, since the driver's real routine is also bound to
		/// double arrays, and copies it out only on success.
		/// </summary>
		public unsafe int Rd(char DataArea, uint DBNo, uint Start, ref double Buf)
		{
			double l;
			int l1 = IPS7RdReal(m_Ref,DataArea,DBNo,Start,1,&l);
			if(l1 == 0)
				Buf = l;
			return l1;
		}

		public unsafe int Rd(char DataArea, uint DBNo, uint Start, uint Cnt, double[] Buf)
		{
			int l =  Buf.GetLength(0);
			if(l < Cnt)
				return Result.E_PC_BUFSIZE;
			int l1;
			fixed (double *pBuf = Buf)
			{
				l1 = IPS7RdReal(m_Ref,DataArea,DBNo,Start,Cnt,pBuf);
			}
			return l1;
		}

		/// <summary>
		/// Writes one real from the address of the double parameter.
		/// </summary>
		public unsafe int Wr(char DataArea, uint DBNo, uint Start, double Value)
		{
			return IPS7WrReal(m_Ref,DataArea,DBNo,Start,1,&Value);
		}

		public unsafe int Wr(char DataArea, uint DBNo, uint Start, uint Cnt, double[] Buf)
		{
			int l = Buf.GetLength(0);
			if(l < Cnt)
				return Result.E_PC_BUFSIZE;
			int l1;
			fixed (double *pBuf = Buf)
			{
				l1 = IPS7WrReal(m_Ref,DataArea,DBNo,Start,Cnt,pBuf);
			}
			return l1;
		}

		/// <summary>
		/// The bit value arrives in a byte local; the uint overload below widens the byte after the
		/// same success check.
		/// </summary>
		public unsafe int RdBit(char DataArea, uint DBNo, uint Byte, uint Bit, ref byte Buf)
		{
			byte l;
			int l1 = IPS7RdBit(m_Ref,DataArea,DBNo,Byte,Bit,&l);
			if(l1 == 0)
				Buf = l;
			return l1;
			
		}

		public unsafe int RdBit(char DataArea, uint DBNo, uint Byte, uint Bit, ref uint Buf)
		{
			byte l;
			int l1 = IPS7RdBit(m_Ref,DataArea,DBNo,Byte,Bit,&l);
			if(l1 == 0)
				Buf = l;
			return l1;

		}

		/// <summary>
		/// Passes Value through unchecked, while SetBit and ResetBit below carry no value at all.
		/// </summary>
		public int WrBit(char DataArea, uint DBNo, uint Byte, uint Bit, uint Value)
		{
			return IPS7WrBit(m_Ref,DataArea,DBNo,Byte,Bit,Value);
		}

		public int SetBit(char DataArea, uint DBNo, uint Byte, uint Bit)
		{
			return IPS7SetBit(m_Ref,DataArea,DBNo,Byte,Bit);
		}

		public int ResetBit(char DataArea, uint DBNo, uint Byte, uint Bit)
		{
			return IPS7ResetBit(m_Ref,DataArea,DBNo,Byte,Bit);
		}

		/// <summary>
		/// Checks the array length, then copies each wrapper's Rq into a new native array and
		/// presets its Result with the wrapper's ErrMemSize. Any nonzero preset becomes the return
		/// value, with the last one winning, and prevents the driver call: entries still at 0 are
		/// marked E_NOT_YET_PROCESSED. For example, ErrMemSize values {0, -8, 0} return -8 with
		/// results {-88, -8, -88}. Otherwise the driver runs once on the pinned copy, and each
		/// Result is copied back into the wrapper's Rq.
		/// </summary>
		public unsafe int RdMulti(IPS7RdMulti[] pRqList, uint Cnt)
		{
			int l = 0;
			int l1;
			l1 = pRqList.GetLength(0);
			if(l1 < Cnt)
				return Result.E_PC_BUFSIZE;

			IPS7_RQ_MULTI[] RqList = new IPS7_RQ_MULTI[Cnt];
			uint i;
			for(i = 0;i<Cnt;i++)
			{
				// Struct assignment copies the request by value, so the driver updates the copy
				// and not the wrapper; the loop after the call is what brings Result back.
				RqList[i] = pRqList[i].Rq;
				RqList[i].Result = pRqList[i].ErrMemSize;
				if(RqList[i].Result != 0)
					l = RqList[i].Result;
			}

			if(l == 0)
			{
				fixed(IPS7_RQ_MULTI *pRq = RqList)
				{
					l = IPS7RdMulti(m_Ref,pRq,Cnt);
					for(i = 0;i<Cnt;i++)
					{
						pRqList[i].Rq.Result = RqList[i].Result;
					}
				}
			}
			else
			{
				for(i= 0;i<Cnt;i++)
				{
					if(RqList[i].Result == 0)
						RqList[i].Result = Result.E_NOT_YET_PROCESSED;
					pRqList[i].Rq.Result = RqList[i].Result;
				}
			}
			return l;
		}

		/// <summary>
		/// Lays all requests end to end in the instance buffer m_Buf, records each start in
		/// m_Index, and gives the driver pointers into it. For example, m_BufLen values {4, 2, 8}
		/// yield indices 0, 4 and 6 and a 14-byte total. The buffer is replaced only when the total
		/// exceeds m_BufLen, so it never shrinks and is reused by later calls. After the driver
		/// returns, each entry with Result 0 gets its slice copied into its own m_Buf, and failed
		/// entries keep their old contents.
		/// </summary>
		public unsafe int RdMultiBuffered(IPS7RdMulti[] RqList, uint Cnt)
		{
			int l = 0;
			int l1;
			int BufLen = 0;
			l1 = RqList.GetLength(0);
			if(l1 < Cnt)
				return Result.E_PC_BUFSIZE;
			uint i;
			for(i = 0;i<Cnt;i++)
			{
				RqList[i].m_Index = BufLen;
				BufLen += RqList[i].m_BufLen;
			}
			if(BufLen > m_BufLen)
			{
				m_BufLen = BufLen;
				m_Buf = new byte [m_BufLen];
			}
			fixed (byte *pBuf = m_Buf)
			{
				
				IPS7_RQ_MULTI[] MultiRqs = new IPS7_RQ_MULTI[Cnt];
				for(i = 0;i<Cnt;i++)
				{
					MultiRqs[i] = RqList[i].Rq;
					MultiRqs[i].Result = RqList[i].ErrMemSize;
					if(MultiRqs[i].Result != 0)
						l = MultiRqs[i].Result;
					// The address is taken inside the fixed block, so these pointers stay valid
					// only until the block ends; the block encloses the driver call.
					MultiRqs[i].Data = &pBuf[RqList[i].m_Index];
				}

				if(l == 0)
				{
					fixed(IPS7_RQ_MULTI *pRq = MultiRqs)
					{
						l = IPS7RdMulti(m_Ref,pRq,Cnt);
						for(i = 0;i<Cnt;i++)
						{
							RqList[i].Result = MultiRqs[i].Result;
							if(RqList[i].Result == 0)
							{
								int Index = RqList[i].m_Index;
								for(int j=0;j<RqList[i].m_BufLen;j++)
								{
									RqList[i].m_Buf[j] = m_Buf[Index++];
								}
							}
						}
					}
				}
				else
				{
					// Same short-circuit as RdMulti when any memory check failed; the driver is
					// not called and no data is copied.
					for(i= 0;i<Cnt;i++)
					{
						if(MultiRqs[i].Result == 0)
							MultiRqs[i].Result = Result.E_NOT_YET_PROCESSED;
						RqList[i].Rq.Result = MultiRqs[i].Result;
					}
				}
				return l;
			}
		}

		/// <summary>
		/// Same preparation and short-circuit as RdMulti, but asks the driver for a packet count.
		/// On success the driver's return value is passed back, and no Result fields are copied to
		/// the wrappers.
		/// </summary>
		public unsafe int RdMultiCalcPacketCnt(IPS7RdMulti[] pRqList, uint Cnt)
		{
			int l = 0;
			int l1 = 0;
			l1 = pRqList.GetLength(0);
			if(l1 < Cnt)
				return Result.E_PC_BUFSIZE;

			IPS7_RQ_MULTI[] RqList = new IPS7_RQ_MULTI[Cnt];
			uint i;
			for(i = 0;i<Cnt;i++)
			{
				RqList[i] = pRqList[i].Rq;
				RqList[i].Result = pRqList[i].ErrMemSize;
				if(RqList[i].Result != 0)
					l = RqList[i].Result;
			}

			if(l == 0)
			{
				fixed(IPS7_RQ_MULTI *pRq = RqList)
				{
					l = IPS7RdMultiCalcPacketCnt(m_Ref,pRq,Cnt);
				}
			}
			else
			{
				for(i= 0;i<Cnt;i++)
				{
					if(RqList[i].Result == 0)
						RqList[i].Result = Result.E_NOT_YET_PROCESSED;
					pRqList[i].Rq.Result = RqList[i].Result;
				}
			}
			return l;
		}


		/// <summary>
		/// Passes the current handle unchanged; with no open connection that handle is -1 or the
		/// error code from a failed open.
		/// </summary>
		public int GetConnectStatus()
		{
			return IPS7GetConnectStatus(m_Ref);
		}


		public int SetKeepAlive(uint AliveInterval, uint AliveTime)
		{
			return IPS7SetKeepAlive(m_Ref,AliveInterval,AliveTime);
		}


		/// <summary>
		/// Asks the driver to connect on the stored handle; unlike the open methods, it leaves
		/// m_Ref untouched.
		/// </summary>
		public int Connect()
		{
			return IPS7Connect(m_Ref);
		}

		#region Internal Variables
		/// <summary>
		/// Scratch buffer for RdMultiBuffered, shared by every call on this instance; m_BufLen
		/// tracks its length and starts at 1 to match.
		/// </summary>
		internal byte [] m_Buf = new byte [1];
		internal int m_BufLen;
		#endregion
	}

    /// <summary>
    /// Datatypes in PC format. This format is used for socket communication.
    /// </summary>
    public enum PCDataType : int
    {
        /// <summary>
        /// Values run 0 to 6 in declaration order; the int base type matches the int PcDataType
        /// field of the request struct.
        /// </summary>
        BYTE = 0,
        WORD16 = 1,
        INT16 = 2,
        WORD32 = 3,
        INT32 = 4,
        FLOAT = 5,
        DOUBLE = 6,
    };

	/// <summary>
	/// Layout of one batch entry as the driver reads it. C# lays struct fields out sequentially by
	/// default, so the field order and the two pointer fields, whose size follows the process
	/// bitness, fix the layout the driver sees.
	/// </summary>
	internal struct IPS7_RQ_MULTI
	{
        public int DataArea;
        public int DataType;
        public int DBNr;
		public int Cnt;
		public int Start;
		public int StartBit;
		public int PcDataType;
		/// <summary>
		/// Both input and output: it holds the wrapper's memory-check preset before the call and
		/// the per-entry status after it.
		/// </summary>
		public int Result;
		public int UserData_0;
		public int UserData_1;
		/// <summary>
		/// Destination of read data: RdMultiBuffered points it into the shared buffer, and RdMulti
		/// takes it from the wrapper's request as given.
		/// </summary>
		public unsafe void* Data;
		public unsafe void* pUserData;
	}

	/// <summary>
	/// Integer type codes 0 to 8; PCDataType numbers the PC-side types as a separate set, so equal
	/// numbers in the two sets do not denote the same type.
	/// </summary>
	public struct S7DataTypes
	{
		public const int  IPS7_BIT =	0;
		public const int  IPS7_BYTE =	1;
		public const int  IPS7_WORD =	2;
		public const int  IPS7_INT = 	3;
		public const int  IPS7_DWORD =	4;
		public const int  IPS7_DINT =	5;
		public const int  IPS7_REAL =	6;
		public const int  IPS7_TIMER =	7;
		public const int  IPS7_COUNTER =8;
	}
}
