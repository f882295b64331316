using System;
using Xunit;

namespace IPS7Lnk.Tests
{
	/// <summary>
	/// The library's jobs through IPS7, against the driver and PLC stand-ins.
	/// </summary>
	[Collection("PLC")]
	public class IPS7Tests : IDisposable
	{
		readonly PlcFixture m_Fixture;
		readonly IPS7 Plc = new IPS7();

		public IPS7Tests(PlcFixture Fixture)
		{
			m_Fixture = Fixture;
			Assert.True(Plc.Open("127.0.0.1", 0, 2, 3000, 3000, 3000) >= 0);
		}

		public void Dispose()
		{
			Plc.Close();
		}

		[Fact]
		public void WritesAndReadsBackEveryType()
		{
			byte[] Bytes = { 1, 200, 3 };
			Assert.Equal(0, Plc.Wr('M', 0, 100, 3, Bytes));
			byte[] RdBytes = new byte[3];
			Assert.Equal(0, Plc.Rd('M', 0, 100, 3, RdBytes));
			Assert.Equal(Bytes, RdBytes);

			Assert.Equal(0, Plc.Wr('D', 1, 10, 2, new ushort[] { 0x1234, 65535 }));
			ushort[] Words = new ushort[2];
			Assert.Equal(0, Plc.Rd('D', 1, 10, 2, Words));
			Assert.Equal(new ushort[] { 0x1234, 65535 }, Words);
			byte[] Raw = new byte[2];
			Plc.Rd('D', 1, 10, 2, Raw);
			Assert.Equal(new byte[] { 0x12, 0x34 }, Raw);   // big-endian in the PLC

			Assert.Equal(0, Plc.Wr('A', 0, 20, 2, new uint[] { 3000000000, 7 }));
			uint[] DWords = new uint[2];
			Assert.Equal(0, Plc.Rd('A', 0, 20, 2, DWords));
			Assert.Equal(new uint[] { 3000000000, 7 }, DWords);

			Assert.Equal(0, Plc.Wr('D', 310, 40, 2, new double[] { 1.5, -273.25 }));
			double[] Reals = new double[2];
			Assert.Equal(0, Plc.Rd('D', 310, 40, 2, Reals));
			Assert.Equal(new double[] { 1.5, -273.25 }, Reals);
			double One = 0;
			// Start 44 is 40 plus the 4 bytes of the first real, so this single-value read gets
			// the second real.
			Assert.Equal(0, Plc.Rd('D', 310, 44, ref One));
			Assert.Equal(-273.25, One);
		}

		[Fact]
		public void SetsResetsAndReadsBits()
		{
			// Starts at 9, so a result of 1 proves that RdBit wrote it.
			byte Bit = 9;
			Assert.Equal(0, Plc.SetBit('M', 0, 30, 3));
			Assert.Equal(0, Plc.RdBit('M', 0, 30, 3, ref Bit));
			Assert.Equal(1, Bit);
			byte[] Raw = new byte[1];
			Plc.Rd('M', 0, 30, 1, Raw);
			Assert.Equal(0x08, Raw[0]);
			Assert.Equal(0, Plc.WrBit('M', 0, 30, 5, 1));
			// Setting bit 5 and resetting bit 3 leaves only 1 << 5 = 0x20 in the byte.
			Assert.Equal(0, Plc.ResetBit('M', 0, 30, 3));
			Plc.Rd('M', 0, 30, 1, Raw);
			Assert.Equal(0x20, Raw[0]);
		}

		[Fact]
		public void TimersOnlyAsDWordsAndCountersOnlyAsWords()
		{
			Assert.Equal(0, Plc.Wr('T', 0, 5, 1, new uint[] { 0x1234 }));
			uint[] T = new uint[1];
			Assert.Equal(0, Plc.Rd('T', 0, 5, 1, T));
			Assert.Equal(0x1234u, T[0]);
			Assert.Equal(0, Plc.Wr('Z', 0, 7, 1, new ushort[] { 99 }));
			ushort[] Z = new ushort[1];
			Assert.Equal(0, Plc.Rd('Z', 0, 7, 1, Z));
			Assert.Equal(99, Z[0]);

			// Timers read only into uint and counters only into ushort; any other PC type is
			// refused.
			Assert.Equal(IPS7.Result.E_TYPE_NOTSUPPORTED, Plc.Rd('T', 0, 5, 1, new ushort[1]));
			Assert.Equal(IPS7.Result.E_TYPE_NOTSUPPORTED, Plc.Rd('T', 0, 5, 1, new byte[1]));
			Assert.Equal(IPS7.Result.E_TYPE_NOTSUPPORTED, Plc.Rd('Z', 0, 7, 1, new uint[1]));
			Assert.Equal(IPS7.Result.E_TYPE_NOTSUPPORTED, Plc.Rd('Z', 0, 7, 1, new double[1]));
		}

		[Fact]
		public void AddressErrorsGiveTheirResults()
		{
			Assert.Equal(IPS7.Result.E_NODATA, Plc.Rd('D', 2, 0, 1, new byte[1]));
			// 65535 plus two bytes runs past the end, as does one double word at 65534. Bit
			// numbers run 0 to 7, so 8 is out of range. Ten values do not fit an eight-element
			// array.
			Assert.Equal(IPS7.Result.E_RANGEERR, Plc.Rd('D', 10, 65535, 2, new byte[2]));
			Assert.Equal(IPS7.Result.E_RANGEERR, Plc.Wr('E', 0, 65534, 1, new uint[1]));
			byte Bit = 0;
			Assert.Equal(IPS7.Result.E_RANGEERR, Plc.RdBit('M', 0, 0, 8, ref Bit));
			Assert.Equal(IPS7.Result.E_RANGEERR, Plc.SetBit('M', 0, 0, 8));
			Assert.True(Plc.Rd('X', 0, 0, 1, new byte[1]) < 0);
			Assert.Equal(IPS7.Result.E_PC_BUFSIZE, Plc.Rd('M', 0, 0, 10, new byte[8]));
		}

		[Fact]
		public void OpenIsRefusedWhileOpenAndAllowedAfterAFailedOpen()
		{
			Assert.Equal(IPS7.Result.E_ALREADY_OPENED, Plc.Open("127.0.0.1", 0, 2, 3000, 3000, 3000));
			Assert.Equal(IPS7.Result.E_ALREADY_OPENED, Plc.OpenEx("127.0.0.1", 0, 2, 0, 0, 1, 3000, 3000, 3000));
			Plc.Close();
			// A failed open leaves the object free to open again, here through a different open
			// method.
			Assert.True(Plc.OpenPG("not an address", 0, 2, 3000, 3000, 3000) < 0);
			Assert.True(Plc.OpenS7200("127.0.0.1", 0, 2, 3000, 3000, 3000) >= 0);
			Assert.Equal(0, Plc.Rd('M', 0, 0, 1, new byte[1]));
		}

		[Fact]
		public void ConnectsAndReportsTheConnectionStatus()
		{
			Assert.Equal(0, Plc.GetConnectStatus());
			Assert.Equal(1, Plc.Connect());
			Assert.Equal(0, Plc.SetKeepAlive(100, 1000));
			Assert.Equal(1, Plc.GetConnectStatus());
			Plc.Close();
			// After Close the object no longer has a valid reference, so the status is an error
			// rather than 0.
			Assert.Equal(IPS7.Result.IPS7_E_BADREF, Plc.GetConnectStatus());
		}

		[Fact]
		public void AStoppedPlcGivesASocketError()
		{
			m_Fixture.Stop();
			try
			{
				Assert.Equal(IPS7.Result.E_SOCKERR, Plc.Connect());
				Assert.Equal(111, Plc.GetSockErr());   // ECONNREFUSED
				Assert.Equal(0, Plc.GetConnectStatus());
			}
			finally
			{
				// Restarted in finally, so the rest of the collection keeps a running PLC.
				m_Fixture.Start();
			}
		}

		// The destinations of MixedRequests, fresh for each test.
		readonly byte[] m_Bytes = new byte[4], m_Bits = new byte[8];
		readonly ushort[] m_Words = new ushort[3];
		readonly double[] m_Doubles = new double[2];
		readonly uint[] m_DWords = new uint[3];

		/// <summary>Requests of mixed types and areas, the third one on a DB the PLC lacks.</summary>
		IPS7RdMulti[] MixedRequests()
		{
			Plc.Wr('D', 10, 500, 3, new byte[] { 7, 8, 9 });
			Plc.Wr('D', 10, 510, 1, new short[] { -5 });
			Plc.Wr('D', 10, 520, 1, new double[] { 2.5 });
			Plc.Wr('A', 0, 600, 1, new byte[] { 0x81 });
			Plc.Wr('E', 0, 610, 2, new uint[] { 11, 0xFFFFFFFF });
			Plc.Wr('M', 0, 620, 1, new ushort[] { 0xABCD });
			Plc.Wr('T', 0, 30, 1, new uint[] { 42 });
			// Requests 2 and 8 fail on their own, one on a missing DB and one on start 65535,
			// while the other requests still read.
			IPS7RdMulti[] Rq = new IPS7RdMulti[9];
			for(int i = 0; i < Rq.Length; i++)
				Rq[i] = new IPS7RdMulti();
			// Pointing at m_Bytes[1] leaves m_Bytes[0] at 0 in the expected {0, 7, 8, 9}.
			Rq[0].Byte('D', 10, 500, 3, ref m_Bytes[1]);
			Rq[1].Int16('D', 10, 510, 1, ref m_Doubles[0]);
			Rq[2].Word('D', 2, 0, 1, ref m_Words[0]);
			Rq[3].Real('D', 10, 520, 1, ref m_Doubles[1]);
			// 0x81 has bits 0 and 7 set, which gives {1, 0, 0, 0, 0, 0, 0, 1}.
			Rq[4].Bit('A', 0, 600, 0, 8, m_Bits);
			Rq[5].DWord('E', 0, 610, 2, ref m_DWords[0]);
			Rq[6].Word('M', 0, 620, 1, ref m_Words[1]);
			Rq[7].Timer('T', 0, 30, 1, ref m_DWords[2]);
			Rq[8].Word('M', 0, 65535, 1, ref m_Words[2]);
			return Rq;
		}

		void CheckMixed(IPS7RdMulti[] Rq)
		{
			// There is no GetData for the failed requests 2 and 8, so m_Words[0] and m_Words[2]
			// are not checked.
			Rq[0].GetData(ref m_Bytes[1]);
			Rq[1].GetData(ref m_Doubles[0]);
			Rq[3].GetData(ref m_Doubles[1]);
			Rq[4].GetData(m_Bits);
			Rq[5].GetData(ref m_DWords[0]);
			Rq[6].GetData(ref m_Words[1]);
			Rq[7].GetData(ref m_DWords[2]);
			Assert.Equal(new[] { 0, 0, IPS7.Result.E_NODATA, 0, 0, 0, 0, 0, IPS7.Result.E_RANGEERR }, Array.ConvertAll(Rq, r => r.Result));
			Assert.Equal(new byte[] { 0, 7, 8, 9 }, m_Bytes);
			Assert.Equal(new double[] { -5, 2.5 }, m_Doubles);
			Assert.Equal(new byte[] { 1, 0, 0, 0, 0, 0, 0, 1 }, m_Bits);
			Assert.Equal(new uint[] { 11, 0xFFFFFFFF, 42 }, m_DWords);
			Assert.Equal(0xABCD, m_Words[1]);
		}

		[Fact]
		public void RdMultiGivesEachRequestItsValuesAndResult()
		{
			IPS7RdMulti[] Rq = MixedRequests();
			// The call returns 0 although two requests failed; per-request errors appear only in
			// Result.
			Assert.Equal(0, Plc.RdMulti(Rq, 9));
			CheckMixed(Rq);
			Assert.Equal(8, Rq[4].Cnt);
			Assert.Equal('A', Rq[4].DataArea);
		}

		[Fact]
		public void RdMultiBufferedGivesEachRequestItsValuesAndResult()
		{
			IPS7RdMulti[] Rq = MixedRequests();
			Assert.Equal(0, Plc.RdMultiBuffered(Rq, 9));
			Assert.Equal(0, Plc.RdMultiBuffered(Rq, 9));   // the shared buffer is reused
			CheckMixed(Rq);
		}

		[Fact]
		public void RdMultiRejectsBadTypesAndCounts()
		{
			IPS7RdMulti[] Rq = { new IPS7RdMulti(), new IPS7RdMulti(), new IPS7RdMulti() };
			double D = 0;
			uint U = 0;
			// Count 0 gives E_BADDATACOUNT, and a timer type on a DB and a double word on timers
			// are type errors, yet the call itself returns 0. Asking for four requests from a
			// three-element array gives E_PC_BUFSIZE.
			Rq[0].Real('D', 10, 0, 0, ref D);
			Rq[1].Timer('D', 10, 0, 1, ref U);
			Rq[2].DWord('T', 0, 0, 1, ref U);
			Assert.Equal(0, Plc.RdMulti(Rq, 3));
			Assert.Equal(IPS7.Result.E_BADDATACOUNT, Rq[0].Result);
			Assert.Equal(IPS7.Result.E_TYPE_NOTSUPPORTED, Rq[1].Result);
			Assert.Equal(IPS7.Result.E_TYPE_NOTSUPPORTED, Rq[2].Result);
			Assert.Equal(IPS7.Result.E_PC_BUFSIZE, Plc.RdMulti(Rq, 4));
		}

		[Fact]
		public void AFailedMemoryCheckStopsTheMultiRead()
		{
			byte B = 0;
			IPS7RdMulti[] Rq = { new IPS7RdMulti(), new IPS7RdMulti(), new IPS7RdMulti() };
			Rq[0].Byte('M', 0, 0, 1, ref B);
			// uint.MaxValue overflows the checked buffer size in Define, so this request carries
			// E_MEMERR.
			Rq[1].Byte('M', 0, 0, uint.MaxValue, ref B);
			Rq[2].Byte('M', 0, 0, 1, ref B);
			// The check runs before any read, so the other two requests stay E_NOT_YET_PROCESSED.
			Assert.Equal(IPS7.Result.E_MEMERR, Plc.RdMulti(Rq, 3));
			Assert.Equal(new[] { IPS7.Result.E_NOT_YET_PROCESSED, IPS7.Result.E_MEMERR, IPS7.Result.E_NOT_YET_PROCESSED }, Array.ConvertAll(Rq, r => r.Result));
			// Reset so the buffered and packet-count calls can be seen to stop on the same check.
			Rq[0].Result = Rq[2].Result = 0;
			Assert.Equal(IPS7.Result.E_MEMERR, Plc.RdMultiBuffered(Rq, 3));
			Assert.Equal(IPS7.Result.E_NOT_YET_PROCESSED, Rq[2].Result);
			Assert.Equal(IPS7.Result.E_MEMERR, Plc.RdMultiCalcPacketCnt(Rq, 3));
			Rq[1].Byte('M', 0, 0, 1, ref B);   // a new definition clears the check
			Assert.Equal(0, Plc.RdMulti(Rq, 3));
		}

		[Fact]
		public void PacketCountFollowsThePduSize()
		{
			ushort W = 0;
			IPS7RdMulti[] Rq = { new IPS7RdMulti(), new IPS7RdMulti(), new IPS7RdMulti() };
			Rq[0].Word('D', 10, 0, 150, ref W);   // 300 bytes
			Rq[1].Word('D', 10, 0, 90, ref W);    // 180 bytes: 480 in all, one packet
			Rq[2].Word('D', 10, 0, 1, ref W);
			// 300 + 180 = 480 bytes fit one packet, and adding the third request's 2 bytes takes a
			// second one.
			Assert.Equal(1, Plc.RdMultiCalcPacketCnt(Rq, 2));
			Assert.Equal(2, Plc.RdMultiCalcPacketCnt(Rq, 3));
			Rq[0].Word('D', 10, 0, 500, ref W);   // 1000 bytes span three packets
			Assert.Equal(3, Plc.RdMultiCalcPacketCnt(Rq, 1));
		}
	}
}
