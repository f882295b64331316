using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CsIPS7LnkDemo;
using Xunit;

namespace IPS7Lnk.Tests
{
	/// <summary>
	/// The demo's jobs through a real Form1, shown and driven by its controls under Xvfb, with
	/// IPAddress set to the PLC stand-in.
	/// </summary>
	[Collection("PLC")]
	public class Form1Tests : IDisposable
	{
		readonly Form1 Form;
		/// <summary>
		/// Kept apart from the form's own connection; it is used only to seed values that the form
		/// then reads.
		/// </summary>
		readonly IPS7 Plc = new IPS7();

		public Form1Tests(PlcFixture Fixture)
		{
			Application.EnableVisualStyles();
			Form = new Form1();
			Form.Show();
			Application.DoEvents();
			Get<TextBox>("IPAddress").Text = "127.0.0.1";
			Assert.True(Plc.Open("127.0.0.1", 0, 2, 3000, 3000, 3000) >= 0);
		}

		public void Dispose()
		{
			Plc.Close();
			if(!Form.IsDisposed)
			{
				// Click asserts that the button is enabled, so this guard keeps Dispose from
				// failing when a test has already closed the connection.
				if(Get<Button>("btnClose").Enabled)
					Click("btnClose");
				Form.Dispose();
			}
		}

		T Get<T>(string Name)
		{
			// T must be the field's exact type for the cast, e.g. uint for m_uAccessMode; a wrong
			// name makes GetField return null and the call throw.
			return (T)typeof(Form1).GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
		}

		void Click(string Name)
		{
			Button b = Get<Button>(Name);
			// Checked first, so a click on a disabled button fails the test instead of passing
			// unnoticed.
			Assert.True(b.Enabled, Name + " is disabled");
			b.PerformClick();
			Application.DoEvents();
		}

		string Status { get { return Get<TextBox>("Status").Text; } }

		string[] Row(int i)
		{
			return Get<ListView>("listData").Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
		}

		int Rows { get { return Get<ListView>("listData").Items.Count; } }

		/// <summary>Clicks a button that shows a message box, closes the box and returns its text.</summary>
		string ClickForMessage(string Name)
		{
			string Text = null;
			// The click blocks while the message box runs its own loop, and this timer ticks
			// inside that loop every 200 ms. It finds the box by its private msgbox_text field,
			// keeps the text and closes the box. If no box appears, the click returns and the
			// method returns null.
			Timer t = new Timer { Interval = 200 };
			t.Tick += (s, e) =>
			{
				foreach(Form f in Application.OpenForms.Cast<Form>().ToList())
				{
					FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					if(fi != null)
					{
						Text = (string)fi.GetValue(f);
						t.Stop();
						f.Close();
					}
				}
			};
			t.Start();
			Click(Name);
			t.Dispose();
			return Text;
		}

		void Open()
		{
			Click("btnOpen");
			Assert.StartsWith("Aktion erfolgreich", Status);
		}

		void Read(string Button, int Area, string DB, string Start, string Count)
		{
			// Area indexes cbDataArea; the tests use 2 for flags, 3 for DBs, 4 for timers and 5
			// for counters.
			Get<ComboBox>("cbDataArea").SelectedIndex = Area;
			Get<TextBox>("DBNr").Text = DB;
			Get<TextBox>("Start").Text = Start;
			Get<TextBox>("Count").Text = Count;
			Click(Button);
		}

		[Fact]
		public void OpensEachPlcTypeAndChannelAndCloses()
		{
			// i / 2 picks the PLC type and i % 2 the channel, with keep-alive on only for i = 3;
			// both cases with the second type expect mode 2.
			uint[] Mode = { 0, 1, 2, 2 };
			for(int i = 0; i < 4; i++)
			{
				Get<ComboBox>("cbPlcType").SelectedIndex = i / 2;
				Get<ComboBox>("cbChannel").SelectedIndex = i % 2;
				Get<CheckBox>("checkUseKeepAlive").Checked = i == 3;
				Open();
				Assert.Equal(Mode[i], Get<uint>("m_uAccessMode"));
				Assert.False(Get<TextBox>("IPAddress").Enabled);
				Assert.True(Get<Button>("btnRdMulti").Enabled);
				Click("btnClose");
				Assert.StartsWith("Aktion erfolgreich", Status);
				Assert.True(Get<Button>("btnOpen").Enabled);
				Assert.False(Get<Button>("btnRdB").Enabled);
			}
		}

		[Fact]
		public void ReadsBytesWordsRealsAndDWords()
		{
			// Words over these bytes are 0x4142 and 0x0043, so DB1.DBW2 shows 67. The reals start
			// at 10, so the second one is DB1.DBD14. 0x41424344 is 1094861636 and reads as 'ABCD'.
			Plc.Wr('D', 1, 0, 4, new byte[] { 0x41, 0x42, 0, 0x43 });
			Plc.Wr('D', 1, 10, 2, new double[] { 1.5, -2.25 });
			Plc.Wr('M', 0, 40, 1, new uint[] { 0x41424344 });
			Open();
			Read("btnRdB", 3, "1", "0", "3");
			Assert.Equal(3, Rows);
			Assert.Equal(new[] { "DB1.DBB0", "65", "0x41", "'A'" }, Row(0));
			Assert.Equal(new[] { "DB1.DBB2", "0", "0x00", "' '" }, Row(2));
			Read("btnRdW", 3, "1", "0", "2");
			Assert.Equal(new[] { "DB1.DBW2", "67", "0x0043", "' C'" }, Row(1));
			Read("btnRdReal", 3, "1", "10", "2");
			Assert.Equal(new[] { "DB1.DBD14", (-2.25).ToString("F") }, Row(1));
			Read("btnRdDW", 2, "", "40", "1");
			Assert.Equal(new[] { "MD40", "1094861636", "0x41424344", "'ABCD'" }, Row(0));
			Assert.StartsWith("Aktion erfolgreich", Status);
		}

		[Fact]
		public void MultiReadListsEveryRequest()
		{
			Plc.Wr('D', 10, 0, 2, new short[] { -7, 300 });
			Plc.Wr('A', 0, 4, 1, new byte[] { 0x05 });
			Plc.Wr('D', 310, 77, 1, new uint[] { 123456 });
			Plc.Wr('T', 0, 5, 1, new uint[] { 9 });
			Open();
			Click("btnRdMulti");
			Assert.StartsWith("Aktion erfolgreich", Status);
			// One row per value of each request, in request order. Rows 0 to 59 belong to the
			// first request and rows 60 to 91 to the 32 bits from A4.0. The later starts are 113 =
			// 60+32+20+1, 493 = 113+150+150+60+20 and 543 = 493+50.
			Assert.Equal(60 + 32 + 20 + 1 + 150 + 150 + 60 + 20 + 50 + 10 + 10, Rows);
			Assert.Equal(new[] { "DB10.DBD0", (-7.0).ToString("F") }, Row(0));
			Assert.Equal(new[] { "DB10.DBD4", (300.0).ToString("F") }, Row(1));
			// 0x05 has bits 0 and 2 set, so A4.0 and A4.2 read 1 and A4.1 reads 0; A5.0 follows
			// eight rows later, at 68.
			Assert.Equal(new[] { "A4.0", "1", "0x01", "'\u0001'" }, Row(60));
			Assert.Equal("0", Row(61)[1]);
			Assert.Equal("1", Row(62)[1]);
			Assert.Equal("A5.0", Row(68)[0]);
			// -7 as a 16-bit word is 65536 - 7 = 65529, or 0xFFF9.
			Assert.Equal(new[] { "DB10.DBW0", "65529", "0xFFF9", "'\u00ff\u00f9'" }, Row(113));
			Assert.Equal(new[] { "DB310.DBD77", "123456", "0x0001E240" }, Row(493).Take(3));
			Assert.Equal(new[] { "T 5", "9" }, Row(543).Take(2));
		}

		[Fact]
		public void ShowsTheConnectionStatusAndConnects()
		{
			TextBox ConnectStatus = Get<TextBox>("ConnectStatus");
			Open();
			Assert.Equal("nicht verbunden / not connected", ConnectStatus.Text);
			Click("btnConnect");
			Assert.Equal("verbunden / connected", ConnectStatus.Text);
			Click("btnClose");
			Open();
			Read("btnRdB", 0, "", "0", "1");   // the first access connects; the timer shows it
			Stopwatch w = Stopwatch.StartNew();
			// The status is refreshed by the form's timer, so the test pumps messages for up to
			// five seconds.
			while(ConnectStatus.Text != "verbunden / connected" && w.ElapsedMilliseconds < 5000)
				Application.DoEvents();
			Assert.Equal("verbunden / connected", ConnectStatus.Text);
		}

		[Fact]
		public void DataAreaChoiceEnablesTheReadsItAllows()
		{
			string[] Buttons = { "btnRdB", "btnRdW", "btnRdReal", "btnRdDW", "DBNr" };
			Func<string> Enabled = () => string.Join(" ", Buttons.Where(b => Get<Control>(b).Enabled));
			ComboBox Area = Get<ComboBox>("cbDataArea");
			// Before Open no read is enabled, whatever area is chosen. After it, timers allow only
			// DWord reads, counters allow only Word reads, and only the DB area enables DBNr.
			Area.SelectedIndex = 3;
			Assert.Equal("", Enabled());
			Open();
			Area.SelectedIndex = 4;
			Assert.Equal("btnRdDW", Enabled());
			Area.SelectedIndex = 5;
			Assert.Equal("btnRdW", Enabled());
			Area.SelectedIndex = 3;
			Assert.Equal("btnRdB btnRdW btnRdReal btnRdDW DBNr", Enabled());
			Area.SelectedIndex = 1;
			Assert.Equal("btnRdB btnRdW btnRdReal btnRdDW", Enabled());
			Read("btnRdDW", 4, "", "3", "2");
			// An unwritten timer reads 0, and its four zero bytes show as four spaces.
			Assert.Equal(new[] { "T 3", "0", "0x00000000", "'    '" }, Row(0));
			Assert.Equal("T 4", Row(1)[0]);
			Plc.Wr('Z', 0, 5, 2, new ushort[] { 33, 44 });
			Read("btnRdW", 5, "", "5", "2");
			Assert.Equal(new[] { "Z 5", "33" }, Row(0).Take(2));
			Assert.Equal(new[] { "Z 6", "44" }, Row(1).Take(2));
		}

		[Fact]
		public void HelpStartsTheViewerOnTheHelpFile()
		{
			// A directory named after the process keeps parallel runs apart.
			string Dir = Path.Combine(Path.GetTempPath(), "ips7help" + Process.GetCurrentProcess().Id);
			Directory.CreateDirectory(Dir);
			string Viewer = Path.Combine(Dir, "viewer"), Args = Path.Combine(Dir, "args");
			// The script writes its arguments to a .new file and then renames it, so the polling
			// loop never reads a half-written file.
			File.WriteAllText(Viewer, "#!/bin/sh\necho \"$@\" > " + Args + ".new && mv " + Args + ".new " + Args + "\n");
			Process.Start("chmod", "+x " + Viewer).WaitForExit();
			string Old = Environment.GetEnvironmentVariable("MONO_HELP_VIEWER");
			// The old value is restored in finally, so later tests see it unchanged.
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", Viewer);
			try
			{
				Click("btnHelp");
				Stopwatch w = Stopwatch.StartNew();
				while(!File.Exists(Args) && w.ElapsedMilliseconds < 5000)
					Application.DoEvents();
				Assert.Contains("ips7lnk.chm", File.ReadAllText(Args));
				Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "ips7lnk.chm")));
			}
			finally
			{
				Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", Old);
				Directory.Delete(Dir, true);
			}
		}

		[Fact]
		public void EndClosesTheWindow()
		{
			Open();
			Click("btnEnd");
			Assert.True(Form.IsDisposed || !Form.Visible);
		}

		[Fact]
		public void EmptyFieldsAreRefusedWithAMessage()
		{
			Get<TextBox>("IPAddress").Text = "";
			// Without an address no connection is made, so btnOpen stays enabled.
			Assert.Equal("Bitte IP-Adresse eingeben. / Please enter ip address.", ClickForMessage("btnOpen"));
			Assert.True(Get<Button>("btnOpen").Enabled);
			Get<TextBox>("IPAddress").Text = "127.0.0.1";
			Open();
			Get<ComboBox>("cbDataArea").SelectedIndex = 3;
			Get<TextBox>("DBNr").Text = "";
			Assert.Equal("Bitte DB-Nummer eingeben. / Please enter number of DB.", ClickForMessage("btnRdB"));
			Get<TextBox>("DBNr").Text = "1";
			Get<TextBox>("Count").Text = "";
			Assert.Equal("Bitte Anzahl eingeben. / Please enter a value for count.", ClickForMessage("btnRdW"));
			Get<TextBox>("Count").Text = "1";
			Get<TextBox>("Start").Text = "";
			Assert.Equal("Bitte Start eingeben. / Please enter a value for start.", ClickForMessage("btnRdDW"));
		}

		[Fact]
		public void ReadErrorsAreShownInTheStatus()
		{
			Open();
			Read("btnRdB", 3, "2", "0", "1");
			Assert.StartsWith("Datenbereich oder DB nicht vorhanden", Status);
			Assert.Equal(0, Rows);
			Read("btnRdW", 3, "1", "0", "4000");
			Assert.StartsWith("Das übergebene Array hat zuwenig Elemente", Status);
			// Start 65535 with two bytes runs past the end of the address range; this status shows
			// only the number.
			Read("btnRdB", 3, "1", "65535", "2");
			Assert.Contains("Nummer/Number: -9", Status);
		}
	}
}
