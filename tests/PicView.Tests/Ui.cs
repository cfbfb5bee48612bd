using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PicView;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PicView.Tests
{
	/// <summary>
	/// Runs every test body on one UI thread, starts the program's main window as Program.Main
	/// does, and answers the modal dialogs that a job opens.
	/// </summary>
	static class Ui
	{
		static readonly BlockingCollection<Action> oQueue = new BlockingCollection<Action>();

		static Ui()
		{
			Thread oThread = new Thread(() => { foreach (Action a in oQueue.GetConsumingEnumerable()) a(); });
			oThread.IsBackground = true;
			oThread.SetApartmentState(ApartmentState.STA);
			oThread.Start();
		}

		public static void Run(Action aBody)
		{
			Exception oError = null;
			using (ManualResetEventSlim oDone = new ManualResetEventSlim())
			{
				oQueue.Add(() =>
				{
					try { aBody(); }
					catch (Exception exc) { oError = exc; }
					finally
					{
						foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
							f.Dispose();
						oDone.Set();
					}
				});
				oDone.Wait();
			}
			if (oError != null)
				throw new Exception("UI test failed", oError);
		}

		static IEnumerable<Form> Cast(this FormCollection c)
		{
			foreach (Form f in c) yield return f;
		}

		public static string AppDir
		{
			get { return Path.GetDirectoryName(typeof(formMain).Assembly.Location); }
		}

		public static string StubDir
		{
			get { return Path.GetFullPath(Path.Combine(AppDir, "../../../../../stubs")); }
		}

		/// <summary>Starts the main window with the given command line, as Program.Main does.</summary>
		public static formMain Start(params string[] saArgs)
		{
			HlpMain.CmdLineArgs = saArgs;
			formMain oForm = new formMain();
			oForm.Show();
			Pump();
			return oForm;
		}

		public static void Pump()
		{
			for (int i = 0; i < 5; i++)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		public static T Get<T>(object o, string sName)
		{
			return (T)o.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		public static object Call(object o, string sName, params object[] aArgs)
		{
			MethodInfo m = o.GetType().GetMethod(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			try { return m.Invoke(o, aArgs); }
			catch (TargetInvocationException exc) { throw exc.InnerException; }
		}

		/// <summary>Clicks a menu item or tool button of the form by its field name.</summary>
		public static void Click(Form oForm, string sItem)
		{
			Get<ToolStripItem>(oForm, sItem).PerformClick();
			Pump();
		}

		/// <summary>
		/// Answers the next dialog that opens while aAction runs: fnAnswer gets each form that
		/// opens (dialog forms and message boxes) and runs on the dialog's own message loop.
		/// </summary>
		public static void WithDialogs(Action aAction, params Action<Form>[] aAnswers)
		{
			HashSet<Form> oKnown = new HashSet<Form>(Application.OpenForms.Cast());
			int iNext = 0;
			Exception oError = null;
			System.Windows.Forms.Timer oTimer = new System.Windows.Forms.Timer();
			oTimer.Interval = 100;
			oTimer.Tick += (s, e) =>
			{
				foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
				{
					if (oKnown.Contains(f) || !f.Visible || iNext >= aAnswers.Length) continue;
					oKnown.Add(f);
					Action<Form> aAnswer = aAnswers[iNext++];
					Form oDialog = f;
					// Run from the dialog's own loop, so an answer may open further dialogs.
					f.BeginInvoke((Action)(() =>
					{
						try { aAnswer(oDialog); }
						catch (Exception exc)
						{
							// Kept for the test, and the dialog closed so that the job returns.
							if (oError == null) oError = exc;
							oDialog.Close();
						}
					}));
				}
			};
			oTimer.Start();
			try { aAction(); }
			finally { oTimer.Stop(); oTimer.Dispose(); }
			if (oError != null)
				throw new Exception("Dialog answer failed", oError);
		}

		public static IEnumerable<Control> All(Control c)
		{
			foreach (Control x in c.Controls)
			{
				yield return x;
				foreach (Control y in All(x)) yield return y;
			}
		}

		/// <summary>Clicks the button of the dialog whose text is one of the given ones.</summary>
		public static void Press(Form f, params string[] saText)
		{
			foreach (Control c in All(f))
				if (c is Button && Array.IndexOf(saText, c.Text.Replace("&", "")) >= 0)
				{
					((Button)c).PerformClick();
					return;
				}
			throw new Exception("No button " + saText[0] + " in " + f.Text);
		}

		/// <summary>A fresh folder of pictures of several formats, one hidden, one not an image.</summary>
		public static string MakePictures()
		{
			string sDir = Path.Combine(Path.GetTempPath(), "picview-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(sDir, "sub", "deeper", "deepest"));
			Save(Path.Combine(sDir, "a.jpg"), 64, 48, ImageFormat.Jpeg);
			Save(Path.Combine(sDir, "b.png"), 40, 30, ImageFormat.Png);
			Save(Path.Combine(sDir, "c.bmp"), 30, 20, ImageFormat.Bmp);
			Save(Path.Combine(sDir, ".hidden.jpg"), 10, 10, ImageFormat.Jpeg);
			Save(Path.Combine(sDir, "sub", "d.gif"), 10, 10, ImageFormat.Gif);
			File.WriteAllText(Path.Combine(sDir, "notes.txt"), "no picture");
			return sDir;
		}

		/// <summary>The stand-ins' record folder, emptied, and the shell's programs on PATH.</summary>
		public static string StubRecords()
		{
			string sDir = Path.Combine(Path.GetTempPath(), "picview-stubs-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(sDir);
			Environment.SetEnvironmentVariable("WINSTUB_DIR", sDir);
			if (!Environment.GetEnvironmentVariable("PATH").StartsWith(StubDir))
				Environment.SetEnvironmentVariable("PATH", StubDir + ":" + Environment.GetEnvironmentVariable("PATH"));
			return sDir;
		}

		/// <summary>Waits up to five seconds for a file that another process writes.</summary>
		public static string WaitForFile(string sFile)
		{
			for (int i = 0; i < 50 && !File.Exists(sFile); i++) Thread.Sleep(100);
			Thread.Sleep(100);
			return File.ReadAllText(sFile);
		}

		public static string[] Names(ListView lv)
		{
			List<string> ls = new List<string>();
			foreach (ListViewItem oItem in lv.Items) ls.Add(oItem.Text);
			ls.Sort(StringComparer.Ordinal);
			return ls.ToArray();
		}

		public static string Selected(formMain f)
		{
			return HlpMain.GetFirstSelFileByListView(Get<ListView>(f, "lvFiles"));
		}

		public static string Folder(formMain f)
		{
			return HlpMain.GetDirByTreeNode(Get<TreeView>(f, "tvDirs").SelectedNode);
		}

		public static void Save(string sFile, int iWidth, int iHeight, ImageFormat oFormat)
		{
			using (Bitmap b = new Bitmap(iWidth, iHeight))
			{
				using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.SteelBlue);
				b.SetPixel(0, 0, Color.Red);
				b.Save(sFile, oFormat);
			}
		}

		/// <summary>Whether the screen shows the test pictures' colour at the middle of the control.</summary>
		public static bool ShowsPicture(Control c)
		{
			using (Bitmap b = new Bitmap(1, 1))
			{
				using (Graphics g = Graphics.FromImage(b))
					g.CopyFromScreen(c.PointToScreen(new Point(c.Width / 2, c.Height / 2)), Point.Empty, b.Size);
				Color oShown = b.GetPixel(0, 0);
				return Math.Abs(oShown.R - Color.SteelBlue.R) + Math.Abs(oShown.G - Color.SteelBlue.G) + Math.Abs(oShown.B - Color.SteelBlue.B) < 16;
			}
		}

		/// <summary>Settings.xml of the program's own folder is removed, so each start begins from the defaults.</summary>
		public static void ResetSettings()
		{
			File.Delete(Path.Combine(AppDir, "Settings.xml"));
		}
	}
}
