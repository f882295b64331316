/*
 * Console walk through the library against one PLC address. It opens a connection, writes four
 * bytes, two words, two double words and two reals to DB10, clears each array and reads it back,
 * then sets and reads flag bit M5.3. Three multi-read requests then fetch the same DB10 ranges,
 * and GetData copies their values out. Every call goes through Check, so the first negative result
 * ends in the catch, which closes the connection and exits with 1.
 */
using System;
using IPS7Lnk;

namespace IPS7LnkExample
{
	/// <summary>
	/// Library example: IPS7LnkExample.exe IP-address (e.g. 127.0.0.1 for the PLC stand-in).
	/// Writes and reads back values in DB10, sets and reads a bit, does one multi read and closes.
	/// </summary>
	static class Program
	{
		/// <summary>
		/// Non-negative results, such as a packet count, are returned unchanged so the caller can
		/// still use them.
		/// </summary>
		static int Check(string Action, int Res)
		{
			Console.WriteLine("{0}: result {1}", Action, Res);
			if(Res < 0)
				throw new Exception(Action + " failed with " + Res);
			return Res;
		}

		static int Main(string[] args)
		{
			if(args.Length != 1)
			{
				Console.WriteLine("usage: IPS7LnkExample IP-address");
				return 2;
			}
			IPS7 Plc = new IPS7();
			try
			{
				Check("Open", Plc.Open(args[0], 0, 2, 5000, 5000, 5000));

				byte[] Bytes = { 1, 2, 3, 4 };
				Check("Wr bytes DB10.DBB0", Plc.Wr(IPS7.DA.DB, 10, 0, 4, Bytes));
				// Clearing before the read means the printed values can only have come from the
				// PLC.
				Array.Clear(Bytes, 0, 4);
				Check("Rd bytes DB10.DBB0", Plc.Rd(IPS7.DA.DB, 10, 0, 4, Bytes));
				Console.WriteLine("  {0}", string.Join(" ", Bytes));

				ushort[] Words = { 1000, 2000 };
				Check("Wr words DB10.DBW10", Plc.Wr(IPS7.DA.DB, 10, 10, 2, Words));
				Array.Clear(Words, 0, 2);
				Check("Rd words DB10.DBW10", Plc.Rd(IPS7.DA.DB, 10, 10, 2, Words));
				Console.WriteLine("  {0}", string.Join(" ", Words));

				// 3000000000 lies above int.MaxValue, so the read-back shows whether the full
				// unsigned range survives.
				uint[] DWords = { 100000, 3000000000 };
				Check("Wr dwords DB10.DBD20", Plc.Wr(IPS7.DA.DB, 10, 20, 2, DWords));
				Array.Clear(DWords, 0, 2);
				Check("Rd dwords DB10.DBD20", Plc.Rd(IPS7.DA.DB, 10, 20, 2, DWords));
				Console.WriteLine("  {0}", string.Join(" ", DWords));

				double[] Reals = { 1.5, -273.25 };
				Check("Wr reals DB10.DBD40", Plc.Wr(IPS7.DA.DB, 10, 40, 2, Reals));
				Array.Clear(Reals, 0, 2);
				Check("Rd reals DB10.DBD40", Plc.Rd(IPS7.DA.DB, 10, 40, 2, Reals));
				Console.WriteLine("  {0}", string.Join(" ", Reals));

				byte Bit = 0;
				Check("SetBit M5.3", Plc.SetBit(IPS7.DA.Flags, 0, 5, 3));
				Check("RdBit M5.3", Plc.RdBit(IPS7.DA.Flags, 0, 5, 3, ref Bit));
				Console.WriteLine("  {0}", Bit);

				byte[] MultiBytes = new byte[4];
				ushort[] MultiWords = new ushort[2];
				double[] MultiReals = new double[2];
				IPS7RdMulti[] Rq = { new IPS7RdMulti(), new IPS7RdMulti(), new IPS7RdMulti() };
				Rq[0].Byte(IPS7.DA.DB, 10, 0, 4, ref MultiBytes[0]);
				Rq[1].Word(IPS7.DA.DB, 10, 10, 2, ref MultiWords[0]);
				Rq[2].Real(IPS7.DA.DB, 10, 40, 2, ref MultiReals[0]);
				Check("RdMultiCalcPacketCnt", Plc.RdMultiCalcPacketCnt(Rq, 3));
				// A return of 0 does not mean each request succeeded; each request's own code is
				// in its Result, printed below.
				Check("RdMulti", Plc.RdMulti(Rq, 3));
				Rq[0].GetData(MultiBytes);
				Rq[1].GetData(ref MultiWords[0]);
				Rq[2].GetData(ref MultiReals[0]);
				Console.WriteLine("  results {0} {1} {2}: {3} / {4} / {5}", Rq[0].Result, Rq[1].Result, Rq[2].Result,
					string.Join(" ", MultiBytes), string.Join(" ", MultiWords), string.Join(" ", MultiReals));

				Console.WriteLine("GetConnectStatus: {0}", Plc.GetConnectStatus());
				Check("Close", Plc.Close());
				return 0;
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message);
				// The result is ignored here, since the failure may have come from Open itself.
				Plc.Close();
				return 1;
			}
		}
	}
}
