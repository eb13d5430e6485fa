/*
 * Tests the launcher from outside and inside. One test runs GTASACN.exe under mono and waits for
 * its window with xdotool. The rest build the form on a fresh STA thread through OnForm. They
 * click buttons through Answer, which answers each message box by polling Application.OpenForms
 * from a timer. Then they check the message text, the form's state and the files the launcher
 * leaves in the game folder, or they read the embedded zip archives through the form's private
 * GetResourcesStream.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace GALVATRO.Tests
{
	/// <summary>
	/// The tests' output folder is the game folder: it holds the launcher, its DLLs and the stand-in game files.
	/// </summary>
	public class LauncherTests
	{
		readonly string GamePath = AppDomain.CurrentDomain.BaseDirectory;
		
		[Fact]
		public void ProgramOpensItsWindow()
		{
			Process launcher = Process.Start(new ProcessStartInfo("mono", "GTASACN.exe") { WorkingDirectory = GamePath, UseShellExecute = false });
			try
			{
				// timeout caps xdotool's --sync wait at 60 seconds, so exit code 0 means a window
				// whose name matches Beta8 appeared in time.
				Process search = Process.Start(new ProcessStartInfo("timeout", "60 xdotool search --sync --name Beta8") { UseShellExecute = false, RedirectStandardOutput = true });
				search.WaitForExit();
				Assert.Equal(0, search.ExitCode);
			}
			finally
			{
				// Kills the launcher in finally, so it is stopped even when the assertion fails.
				launcher.Kill();
			}
		}
		
		[Fact]
		public void StartShowsTrialMessageAndEndsThere()
		{
			GTASACN_Main ended = null;
			// Keeps the form so the test can check afterwards that the click disposed it.
			List<string> boxes = OnForm(form => { ended = form; return Answer(form, "btnStartCNGame", "OK"); });
			Assert.StartsWith("\n体验时间已到，请使用正版汉化补丁！", boxes[0]);
			Assert.True(ended.IsDisposed);
			Assert.Empty(Directory.GetFiles(GamePath, "*.quareno", SearchOption.AllDirectories));
			Assert.False(File.Exists(Path.Combine(GamePath, "gta_cn.exe")));
		}
		
		[Fact]
		public void ManualRestoreWritesOriginalsOnlyOnOk()
		{
			string[] files = { "models/fonts.txd", "text/american.gxt", "text/spanish.gxt" };
			// Seeds each target with the text "game" so that an overwrite shows. The models and
			// text folders must already exist, since WriteAllText creates no directories.
			foreach (string file in files) File.WriteAllText(Path.Combine(GamePath, file), "game");
			OnForm(form =>
			{
				// Cancel on the single confirmation box must leave the files and the start button
				// as they were.
				Assert.Single(Answer(form, "btnManRestore", "Cancel"));
				Assert.True(form.Controls["btnStartCNGame"].Enabled);
				foreach (string file in files) Assert.Equal("game", File.ReadAllText(Path.Combine(GamePath, file)));
				// Two answers: OK confirms the restore, and the second OK closes the success box.
				List<string> boxes = Answer(form, "btnManRestore", "OK", "OK");
				Assert.StartsWith("成功\n恢复官方原版文件完成！", boxes[1]);
				Assert.True(form.Controls["btnStartCNGame"].Enabled);
				return boxes;
			});
			// After the form is gone, each file holds text naming itself and ResFontsText.zip,
			// which shows where the restore took it from.
			foreach (string file in files) Assert.Contains(file + " of ResFontsText.zip", File.ReadAllText(Path.Combine(GamePath, file)));
		}
		
		[Fact]
		public void CreditsShowTheTeam()
		{
			List<string> boxes = OnForm(form => Answer(form, "btnCredits", "OK"));
			Assert.StartsWith("青松工作室 by maple_dev\n", boxes[0]);
			Assert.Contains("策划：maple_dev", boxes[0]);
			Assert.Contains("完整汉化版本即将发布，敬请期待！", boxes[0]);
		}
		
		[Fact]
		public void EachArchiveHoldsItsFiles()
		{
			string[] fonts = { "models/fonts.txd" };
			// Maps each archive's resource name to its entry names in ordinal order. For example,
			// FontsLMYY becomes GALVATRO.SAResources.FontsLMYY.zip below.
			var archives = new Dictionary<string, string[]>
			{
				{ "FontsWRJZY", fonts }, { "FontsWRJZY_Low", fonts }, { "FontsLMYY", fonts }, { "FontsLMYY_Low", fonts },
				{ "CnExeText", new[] { "gta_cn.exe", "text/american.gxt", "text/spanish.gxt" } },
				{ "ResFontsText", new[] { "models/fonts.txd", "text/american.gxt", "text/spanish.gxt" } },
			};
			MethodInfo getResourcesStream = typeof(GTASACN_Main).GetMethod("GetResourcesStream", BindingFlags.Instance | BindingFlags.NonPublic);
			OnForm(form =>
			{
				foreach (var archive in archives)
				{
					var zip = new ZipFile((Stream)getResourcesStream.Invoke(form, new object[] { "GALVATRO.SAResources." + archive.Key + ".zip" }));
					var names = new List<string>();
					foreach (ZipEntry entry in zip)
					{
						names.Add(entry.Name);
						if (!entry.Name.EndsWith(".exe")) Assert.Contains(" of " + archive.Key + ".zip", new StreamReader(zip.GetInputStream(entry)).ReadToEnd());
					}
					// Ordinal sort puts the names in the same order as the expected arrays.
					names.Sort(StringComparer.Ordinal);
					Assert.Equal(archive.Value, names);
					zip.Close();
				}
				return null;
			});
		}
		
		/// <summary>
		/// Runs body with a shown launcher window on a thread of its own, since Application.Exit() leaves the calling thread's message queue quitting.
		/// </summary>
		static List<string> OnForm(Func<GTASACN_Main, List<string>> body)
		{
			List<string> result = null;
			ExceptionDispatchInfo error = null;
			// The captured exception is rethrown on the calling thread with its original stack
			// trace.
			var thread = new Thread(() =>
			{
				try
				{
					using (var form = new GTASACN_Main())
					{
						form.Show();
						result = body(form);
					}
				}
				catch (Exception ex)
				{
					error = ExceptionDispatchInfo.Capture(ex);
				}
			});
			// WinForms controls and message boxes need a single-threaded apartment.
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			thread.Join();
			if (error != null) error.Throw();
			return result;
		}
		
		/// <summary>
		/// Clicks the button, then answers each message box it opens with the next of answers.
		/// Returns each box's caption and message, as Mono's message box holds them.
		/// </summary>
		static List<string> Answer(GTASACN_Main form, string button, params string[] answers)
		{
			var boxes = new List<string>();
			var answered = new List<Form>();
			// Ticks run on the form's thread while PerformClick is blocked inside the modal box's
			// own message loop.
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate
			{
				foreach (Form box in Application.OpenForms)
				{
					// Skips the main form and boxes already answered, and stops once every answer
					// is used.
					if (box == form || answered.Contains(box) || boxes.Count == answers.Length) continue;
					Button pick = null;
					foreach (Control control in box.Controls)
					{
						if (control is Button && control.Text == answers[boxes.Count]) pick = (Button)control;
					}
					answered.Add(box);
					boxes.Add(box.Text + "\n" + box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
					pick.PerformClick();
					// Answers one box per tick. A box opened by that click is picked up on a later
					// tick.
					return;
				}
			};
			timer.Start();
			((Button)form.Controls[button]).PerformClick();
			// PerformClick returns only after every box has closed, so the timer can go.
			timer.Dispose();
			return boxes;
		}
	}
}
