using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace mlrepc.Tests
{
	// bin/mlrepc.exe を利用者と同じく mono で起動する（レジストリキーを共有するので、1 クラスで順に実行）
	public class MlrepcTests
	{
		private static readonly string binDir = AppDomain.CurrentDomain.BaseDirectory;

		private static int Run(string lang, out string output, params string[] args)
		{
			ProcessStartInfo startInfo = new ProcessStartInfo("mono", "\"" + Path.Combine(binDir, "mlrepc.exe") + "\" " + string.Join(" ", args.Select(a => "\"" + a + "\"")));
			startInfo.UseShellExecute = false;
			startInfo.RedirectStandardOutput = true;
			startInfo.EnvironmentVariables["MLREP_LANG"] = lang;
			using (Process process = Process.Start(startInfo))
			{
				output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				return process.ExitCode;
			}
		}

		[Fact]
		public void UsageScreen()
		{
			string output;
			Assert.Equal(0, Run("en", out output));
			Assert.Contains("Multiline Replace ver.", output);
			Assert.Contains("/KC:folder ... Backup to folder", output);
			Assert.Equal(0, Run("ja", out output, "/?"));
			Assert.Contains("複数行置換コマンドライン版", output);
		}

		[Theory]
		[InlineData("/KB and /KC can not be specified", "/KB", "/KC:bak", "/e:a", "/a:b", "/n:x.txt")]
		[InlineData("Wrong character code - /O:xyz", "/O:xyz", "/e:a", "/a:b", "/n:x.txt")]
		[InlineData("Wrong character code - /F:xyz", "/F:xyz", "/e:a", "/a:b", "/n:x.txt")]
		[InlineData("Parameter error - /Z", "/Z", "/e:a", "/a:b", "/n:x.txt")]
		[InlineData("Parameter error - x.txt", "/e:a", "/a:b", "x.txt")]
		[InlineData("you use parameter /d", "/e:a", "/a:b", "/n:sub\\x.txt")]
		[InlineData("Parameter is not enough.", "/e:a", "/n:x.txt")]
		[InlineData("Cannot open the file - no-such-before.txt", "/e@no-such-before.txt", "/a:b", "/n:x.txt")]
		[InlineData("Cannot open the more xml file - no-such-more.xml", "/m@no-such-more.xml", "/n:x.txt")]
		public void ArgumentErrors(string message, params string[] args)
		{
			string output;
			Assert.Equal(1, Run("en", out output, args));
			Assert.Contains(message, output);
		}
	}
}
