using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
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

		// 置換対象ファイルを置く一時フォルダ
		private static string NewFolder(params string[] nameAndTexts)
		{
			string folder = Path.Combine(Path.GetTempPath(), "mlrepc-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(folder, "sub"));
			for (int i = 0; i < nameAndTexts.Length; i += 2)
				File.WriteAllText(Path.Combine(folder, nameAndTexts[i]), nameAndTexts[i + 1]);
			return folder;
		}

		private static string Read(string folder, string name)
		{
			return File.ReadAllText(Path.Combine(folder, name));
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

		[Fact]
		public void ReplacesInMatchingFiles()
		{
			string folder = NewFolder("a.txt", "foo\nfoo\n", "b.txt", "x foo", "c.log", "foo", "sub/d.txt", "foo");
			string output;
			Assert.Equal(0, Run("en", out output, "/e:foo", "/a:bar", "/d:" + folder, "/n:*.txt"));
			Assert.Equal("bar\nbar\n", Read(folder, "a.txt"));
			Assert.Equal("x bar", Read(folder, "b.txt"));
			Assert.Equal("foo", Read(folder, "c.log"));
			Assert.Equal("foo", Read(folder, "sub/d.txt"));
			Assert.Contains(Path.Combine(folder, "a.txt") + " : 2 replaced", output);
			Assert.Contains(Path.Combine(folder, "b.txt") + " : 1 replaced", output);
			Assert.DoesNotContain("c.log", output);
		}

		[Fact]
		public void BeforeAndAfterFilesInCharacterCodes()
		{
			string folder = NewFolder();
			File.WriteAllText(Path.Combine(folder, "before.txt"), "二行\n目", Encoding.Unicode);
			File.WriteAllText(Path.Combine(folder, "after.txt"), "三\n行\n目", Encoding.Unicode);
			File.WriteAllText(Path.Combine(folder, "t.txt"), "前\n二行\n目\n後", new UTF8Encoding(false));
			string output;
			Assert.Equal(0, Run("en", out output, "/F:utf16", "/O:utf8n", "/e@" + Path.Combine(folder, "before.txt"), "/a@" + Path.Combine(folder, "after.txt"), "/d:" + folder, "/n:t.txt"));
			Assert.Equal(new UTF8Encoding(false).GetBytes("前\n三\n行\n目\n後"), File.ReadAllBytes(Path.Combine(folder, "t.txt")));
		}

		[Fact]
		public void MoreXmlAppliesEveryPair()
		{
			string folder = NewFolder("t.txt", "one two three", "more.xml", "<ArrayOfPairString><PairString><strBefore>one</strBefore><strAfter>1</strAfter></PairString><PairString><strBefore>two</strBefore><strAfter>2</strAfter></PairString></ArrayOfPairString>");
			string output;
			Assert.Equal(0, Run("en", out output, "/m@" + Path.Combine(folder, "more.xml"), "/d:" + folder, "/n:t.txt"));
			Assert.Equal("1 2 three", Read(folder, "t.txt"));
		}

		[Fact]
		public void OptionsTakeEffect()
		{
			// /S /KB /T
			string folder = NewFolder("a.txt", "foo", "sub/d.txt", "foo");
			DateTime old = new DateTime(2020, 1, 2, 3, 4, 5);
			File.SetLastWriteTime(Path.Combine(folder, "sub/d.txt"), old);
			string output;
			Assert.Equal(0, Run("en", out output, "/S", "/KB", "/T", "/e:foo", "/a:bar", "/d:" + folder, "/n:*.txt"));
			Assert.Equal("bar", Read(folder, "sub/d.txt"));
			Assert.Equal("foo", Read(folder, "sub/d.txt.bak"));
			Assert.Equal("foo", Read(folder, "a.txt.bak"));
			Assert.Equal(old, File.GetLastWriteTime(Path.Combine(folder, "sub/d.txt")));

			// /KC:
			string bakFolder = Path.Combine(folder, "bak");
			Assert.Equal(0, Run("en", out output, "/KC:" + bakFolder, "/e:bar", "/a:baz", "/d:" + folder, "/n:a.txt"));
			Assert.Equal("baz", Read(folder, "a.txt"));
			Assert.Equal("bar", Read(bakFolder, "a.txt"));

			// /R /I
			File.WriteAllText(Path.Combine(folder, "r.txt"), "FOO fooo bar");
			Assert.Equal(0, Run("en", out output, "/R", "/I", "/e:f(o+)", "/a:<$1>", "/d:" + folder, "/n:r.txt"));
			Assert.Equal("<OO> <ooo> bar", Read(folder, "r.txt"));
		}
	}
}
