// Stand-in for the game's Chinese executable gta_cn.exe: the game is a host program and is not rebuilt here.
using System;
using System.Threading;

static class Program
{
	static void Main()
	{
		Console.WriteLine("gta_cn.exe stand-in: no game here; exits in two seconds as a played game would.");
		Thread.Sleep(2000);
	}
}
