/*
 * Patches the game folder with translated files, launches a separate executable, and puts the
 * originals back once the game has ended. Clicking start checks a cutoff date and the size of
 * gta_sa.exe, then hides the form. It renames three original game files to .quareno backups and
 * extracts embedded archives over them, including gta_cn.exe, and then starts that executable.
 * When it exits, pro_Exited waits until no gta_sa process remains, RestoreFile moves the backups
 * back, and the app ends. A separate button rewrites the originals from an embedded archive
 * instead, and every path is built from AppPath, the program's own folder.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;
using ICSharpCode.SharpZipLib;
using ICSharpCode.SharpZipLib.Zip;

namespace GALVATRO
{
	/// <summary>
	/// 游戏退出后自动还原原版文件；
	/// 增加恢复原版程序的功能；
	/// 同时提供微软简综艺与浪漫雅圆两种字体；
	/// </summary>
	public partial class GTASACN_Main : Form
	{
		
		//游戏目录
		readonly string AppPath = AppDomain.CurrentDomain.BaseDirectory;
		
		public GTASACN_Main()
		{
			
			this.InitializeComponent();
		}
		
		/// <summary>
		/// The steps must run in this order: the version check throws before any file is renamed,
		/// and the launch needs the gta_cn.exe that WriteCnFile extracts. Any exception undoes the
		/// renames, shows its message and exits.
		/// </summary>
		void btnStartCNGame_Click(object sender, EventArgs e)
		{
			try
			{
				//体验版到期检查
                if (DateTime.Parse("2013-04-01").CompareTo(DateTime.Now) <= 0)
                {
                    // Once the current time reaches a fixed cutoff date, the app exits here
                    // without touching any game file.
                    MessageBox.Show("体验时间已到，请使用正版汉化补丁！\r\n此为旧版汉化补丁，请自行下载最新版本的汉化补丁！");
                    Application.Exit();
                    return;
                }
                //检查Gta_Sa.exe文件版本是否正确
				CheckExeVer();
				//最小化到任务栏
				RunBackground();
				//链接字体，伪汉化Gta_Sa.exe
				WriteCnFile();
				//运行伪汉化的中文Gta_Sa.exe
				RunApplication(Path.Combine(AppPath, "gta_cn.exe"),"");
			}
			catch (Exception ex)
			{
				// Translated files already extracted are replaced by their backups, and backups
				// that were never made are skipped, so this works wherever the failure happened.
				RestoreFile();
				MessageBox.Show(ex.Message, "人品问题", MessageBoxButtons.OK);
				Application.Exit();
			}
		}
		
		/// <summary>
		/// Only the size is checked. A gta_sa.exe of 14,386,177 bytes or more is rejected, while
		/// any smaller file passes. A missing file also throws, and both messages reach the user
		/// through the caller's catch.
		/// </summary>
		void CheckExeVer()
		{
			//检查Gta_Sa.exe文件版本是否正确
			if (File.Exists(Path.Combine(AppPath, "gta_sa.exe")))
			{
				FileInfo gta_sa = new FileInfo(Path.Combine(AppPath, "gta_sa.exe"));
				//1.0素材：14,386,176 字节
				if (gta_sa.Length > 14386176)
				{
					throw new Exception("汉化补丁只支持1.0版本的gta_sa.exe主程序，请先自行下载！\r\n"
					                    + "可以在搜索引擎搜索关键字：圣安地列斯V1.0免CD补丁2in1"
					                   );
				}
			}
			else
			{
				throw new Exception("在此目录下找不到gta_sa.exe文件，请将汉化程序放到安装目录下运行。\r\n" 
				                    + "如果目录没错，可以尝试使用管理员身份运行！");
			}
		}
		/// <summary>
		/// The form stays hidden while the game runs, so the app ends only through Application.Exit
		/// in pro_Exited or in a catch.
		/// </summary>
		void RunBackground()
		{
			//最小化到任务栏
			WindowState = FormWindowState.Minimized;
            this.Hide();
		}
		
		void WriteCnFile()
		{
			string sourceFileName;
			string destFileName;
			string ResourceName = "";
			
			// Backups left by a session that was not restored are moved back first, so they are kept.
			RestoreFile();
			
			//fonts.txd
			sourceFileName = Path.Combine(AppPath, @"models\fonts.txd");
			// The original is renamed to .quareno rather than deleted, so RestoreFile can move it
			// back.
			destFileName = Path.Combine(AppPath, @"models\fonts.quareno");
			FileMoveReName(sourceFileName, destFileName);
			
			// american.gxt
			sourceFileName = Path.Combine(AppPath, @"text\american.gxt");
			destFileName = Path.Combine(AppPath, @"text\american.quareno");
			FileMoveReName(sourceFileName, destFileName);
			
			// spanish.gxt
			sourceFileName = Path.Combine(AppPath, @"text\spanish.gxt");
			destFileName = Path.Combine(AppPath, @"text\spanish.quareno");
			FileMoveReName(sourceFileName, destFileName);
			
			//取消gta_cn的主程序属性--开始
			sourceFileName = Path.Combine(AppPath, "gta_cn.exe");
			// A gta_cn.exe left from an earlier run may still be Hidden and System, as set at the
			// end of this method. Resetting it to Normal lets the overwriting extraction replace
			// it.
			if (File.Exists(sourceFileName)) {File.SetAttributes(sourceFileName, FileAttributes.Normal);}
			
			// Any state other than radioBtnWRJZY checked picks the LMYY archive. radioBtnWRYH is
			// disabled in the designer.
			if (radioBtnWRJZY.Checked)//微软简综艺
			{
				ResourceName = "GALVATRO.SAResources.FontsWRJZY";
			}
			else//浪漫雅圆
			{
				ResourceName = "GALVATRO.SAResources.FontsLMYY";
			}
			// Example: LMYY with low settings gives "GALVATRO.SAResources.FontsLMYY_Low.zip". The
			// name must match the embedded resource exactly.
			if (chkBoxLowSet.Checked)
			{
				ResourceName += "_Low.zip";
			}
			else
			{
				ResourceName += ".zip";
			}
			
			//链接字体文本
			UnZipFile(ResourceName, AppPath);
			//生成游戏Exe和GXT翻译文件
			UnZipFile("GALVATRO.SAResources.CnExeText.zip", AppPath);//暗藏主程序gta_cn.exe,american.gxt,spanish.gxt
			
			// sourceFileName still holds the gta_cn.exe path set above. The freshly extracted file
			// is marked Hidden and System.
			if (File.Exists(sourceFileName)) {File.SetAttributes(sourceFileName, FileAttributes.Hidden | FileAttributes.System);}
			//隐藏主程序属性--结束
		}
		/// <summary>
		/// Clears the attributes of the three game files if they exist, so the overwriting
		/// extraction can replace them. It then writes the originals from the embedded archive and
		/// leaves any .quareno backups untouched.
		/// </summary>
		void RestoreResourcesFile()
		{
			//还原fonts.txd, american.gxt, spanish.gxt文件；
			string sourceFileName;
			
			sourceFileName = Path.Combine(AppPath, @"models\fonts.txd");
			if (File.Exists(sourceFileName))
			{
				FileInfo fileinfo = new FileInfo(sourceFileName);
				fileinfo.Attributes = FileAttributes.Normal;
			}
			sourceFileName = Path.Combine(AppPath, @"text\american.gxt");
			if (File.Exists(sourceFileName))
			{
				FileInfo fileinfo = new FileInfo(sourceFileName);
				fileinfo.Attributes = FileAttributes.Normal;
			}
			sourceFileName = Path.Combine(AppPath, @"text\spanish.gxt");
			if (File.Exists(sourceFileName))
			{
				FileInfo fileinfo = new FileInfo(sourceFileName);
				fileinfo.Attributes = FileAttributes.Normal;
			}
			
			//释放原版字体和文本文件
			UnZipFile("GALVATRO.SAResources.ResFontsText.zip", AppPath);
		}
		
		/// <summary>
		/// The Exited handler is attached, with EnableRaisingEvents set, before Start so that
		/// pro_Exited runs when gta_cn.exe ends. The method returns right after the launch, and
		/// start failures go to the caller's catch.
		/// </summary>
		void RunApplication(string FilePath, string Arguments)
		{
			try
			{
				Process process = new Process();
				process.StartInfo.FileName = FilePath;
				process.StartInfo.Arguments = Arguments;
				process.StartInfo.WorkingDirectory = AppPath;
				process.EnableRaisingEvents = true;
				process.Exited += new EventHandler(pro_Exited);
				process.Start();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// Runs when gta_cn.exe ends: deletes it, then polls once a second for processes named
		/// gta_sa. If one lives five more seconds, about five sleeps pass before RestoreFile runs
		/// and the app exits.
		/// </summary>
		void pro_Exited(object sender, EventArgs e)
		{
			try
			{
				string sourceFileName = Path.Combine(AppPath, "gta_cn.exe");
				FileDelete(sourceFileName);
				while (true)
				{
					//检查进程 gta_sa.exe 是否运行，如果不运行或集合的长度为0则表示未运行
					if (Process.GetProcessesByName("gta_sa").Length.Equals(0))
					{
						//gta_cn.exe已经关闭，则还原游戏文件，然后退出
						RestoreFile();
						Application.Exit();//退出
						break;
					}else{
						//线程休眠1秒
						System.Threading.Thread.Sleep(1000);
					}
				}
			}
			catch (Exception ex)
			{
				RestoreFile();
				MessageBox.Show(ex.Message, "《青松工作室》", MessageBoxButtons.OK);
				Application.Exit();
			}
		}
		
		/// <summary>
		/// Does nothing if the source is missing. An existing destination is deleted first because
		/// File.Move throws when the target exists.
		/// </summary>
		void FileMoveReName(string sourceFileName, string destFileName)
		{
			if (File.Exists(sourceFileName))
			{
				if (File.Exists(destFileName)) File.Delete(destFileName);
				File.Move(sourceFileName, destFileName);
			}
		}
		void FileDelete(string sourceFileName)
		{
			if (File.Exists(sourceFileName)) { File.Delete(sourceFileName);}
		}
		/// <summary>
		/// Every entry in the embedded zip is written into AppPath, overwriting files of the same
		/// name, and file attributes are taken from the archive.
		/// </summary>
		void UnZipFile(string ResourceName, string strUnZipOutputPath)
		{
			//strUnZipOutputPath是解压到哪个位置
			FastZip fz = new FastZip();
			fz.RestoreAttributesOnExtract = true;
			//GetResourcesStream：是从嵌入资源zip文件中读取信息为stream流
			Stream sourceStream = GetResourcesStream(ResourceName);
			//AppPath: 当前程序的运行目录，也是逐出之后游戏目录
			fz.ExtractZip(sourceStream, AppPath, FastZip.Overwrite.Always, null,
			              null, null, true, true);
			//释放流
			sourceStream.Dispose();
			sourceStream.Close();
		}
		/// <summary>
		/// ResourceName must be the full manifest name including the namespace prefix, for example
		/// "GALVATRO.SAResources.CnExeText.zip".
		/// </summary>
		Stream GetResourcesStream(string ResourceName)
		{
			return Assembly.GetExecutingAssembly().GetManifestResourceStream(ResourceName);
		}
		
		/// <summary>
		/// Reverses the three renames of WriteCnFile: each backup is moved over whatever now has
		/// the original name, and gta_cn.exe is deleted. If no backups exist, the only possible
		/// change is that deletion.
		/// </summary>
		void RestoreFile()
		{
			string sourceFileName;
			string destFileName;
			
			//fonts.txd
			sourceFileName = Path.Combine(AppPath, @"models\fonts.quareno");
			destFileName = Path.Combine(AppPath, @"models\fonts.txd");
			FileMoveReName(sourceFileName, destFileName);
			
			// american.gxt
			sourceFileName = Path.Combine(AppPath, @"text\american.quareno");
			destFileName = Path.Combine(AppPath, @"text\american.gxt");
			FileMoveReName(sourceFileName, destFileName);
			
			// spanish.gxt
			sourceFileName = Path.Combine(AppPath, @"text\spanish.quareno");
			destFileName = Path.Combine(AppPath, @"text\spanish.gxt");
			FileMoveReName(sourceFileName, destFileName);
			
			// Gta _cn.exe
			sourceFileName = Path.Combine(AppPath, "gta_cn.exe");
			FileDelete(sourceFileName);
		}
		
		/// <summary>
		/// Start is disabled while the dialog is open so a launch cannot overlap the rewrite. The
		/// finally block re-enables it after OK, Cancel or an error.
		/// </summary>
		void btnManRestore_Click(object sender, EventArgs e)
		{
			try
			{
				btnStartCNGame.Enabled = false;
				
				if (MessageBox.Show("如果你使用过旧版的汉化补丁而将原版文件替换了，\r\n" 
				                    + "可以用这个功能还原一下原版文件到游戏目录。\r\n"
				                    + "PS：运行中文游戏后不会更改原来的游戏文件！"
				                    , "确定要恢复原版文件吗？", MessageBoxButtons.OKCancel) == DialogResult.OK)
				{
					// This writes the originals from the embedded archive rather than from the
					// .quareno backups.
					RestoreResourcesFile();
					
					MessageBox.Show("恢复官方原版文件完成！\r\n"
					                + "文件列表：fonts.txd, american.gxt, spanish.gxt", "成功");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "人品问题", MessageBoxButtons.OK);
			}
			finally
			{
				btnStartCNGame.Enabled = true;
			}
		}
		
		void btnCredits_Click(object sender, EventArgs e)
		{
			const string credits = "                                   青松工作室出品：\r\n\r\n" +
			                       "《侠盗猎车圣安地列斯GTASA》Beta8简体中文汉化补丁（兼容WIN7/8）\r\n" +
			                       "青松工作室官网：http://translation-group.example\r\n" +
			                       "===============================================\r\n" +
			                       "策划：maple_dev\r\n" +
			                       "汉化组组长&技术\tmaple_dev\r\n" +
			                       "汉化组建站&技术\t远山 晨风\r\n" +
			                       "汉化组美工（PS）PixelFox maple_dev\r\n" +
			                       "翻译及润色人员\tmaple_dev  BlueRiver  snowpine  小豆包  duke\r\n" +
			                       "                Grey_Cloud  静听松风  Leo  蚂蚁  QXRT  过客乙\r\n" +
			                       "                Ivy。  林海川  老玉米+  奔跑蜗牛君丶  ┣ΨkiteЖ┫\r\n" +
			                       "                卡洛  云开月明  FalconZ\r\n" +
			                       "最佳翻译人员    老玉米+\r\n" +
			                       "文本录入        maple_dev  木林森  小鸭阿福\r\n" +
			                       "测试人员        maple_dev";
			// The credits and extra notes are shown in a single message box, and nothing on disk
			// changes.
			MessageBox.Show(credits + "\r\n\r\n" +
			                "汉化组QQ群：10000000\r\n \r\n" +
			                "如果您觉得这个汉化做得不错，欢迎赞助！某zf宝：donate@mail.example ！" +
			                "o(∩_∩)o\r\n\r\n" +
			                "完整汉化版本即将发布，敬请期待！", "青松工作室 by maple_dev");
		}
	}
}
