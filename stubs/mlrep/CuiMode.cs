// 複数行置換GUI版 mlrep.exe の /CUIMODE だけの代わり。
// mlrepc がレジストリ（Module1.rKeyName）に書いた設定を読み、対象ファイルを置換する。GUI はない。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using mlrepc;

namespace mlrep
{
	internal static class CuiMode
	{
		public static int Main(string[] cmdArgs)
		{
			string env_lang = Environment.GetEnvironmentVariable("MLREP_LANG");
			Module1.modeJP = env_lang != null ? env_lang.ToUpper() == "JA" : CultureInfo.CurrentUICulture.Name.StartsWith("ja");
			
			RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(Module1.rKeyName);
			string strFolderName = (string)registryKey.GetValue("FolderName");
			if (!Directory.Exists(strFolderName))
			{
				Console.WriteLine("mlrep: " + Module1.MJP("対象フォルダが見つかりません", "Folder not found") + " - " + strFolderName);
				return 1;
			}
			
			// 置換前後文字列のペア（単一指定、続いて「さらに指定」）
			List<PairString> pairs = new List<PairString>();
			pairs.Add(new PairString { strBefore = (string)registryKey.GetValue("TextBox_Before"), strAfter = (string)registryKey.GetValue("TextBox_After") });
			if (Convert.ToBoolean(registryKey.GetValue("chkMore")))
			{
				for (int i = 0; registryKey.GetValue("more" + i.ToString("D3") + "Before") != null; i++)
				{
					pairs.Add(new PairString { strBefore = (string)registryKey.GetValue("more" + i.ToString("D3") + "Before"), strAfter = (string)registryKey.GetValue("more" + i.ToString("D3") + "After") });
				}
			}
			
			RegexOptions options = RegexOptions.None;
			if (Convert.ToBoolean(registryKey.GetValue("Check_ICase")))
				options |= RegexOptions.IgnoreCase;
			if (Convert.ToBoolean(registryKey.GetValue("Check_Single")))
				options |= RegexOptions.Singleline;
			if (Convert.ToBoolean(registryKey.GetValue("Check_Multiline")))
				options |= RegexOptions.Multiline;
			
			Encoding defaultEncode = Module1.getIndex2CharEncode(Convert.ToInt32(registryKey.GetValue("ComboBox_Encodings_Index"))) ?? Encoding.GetEncoding(Convert.ToInt32(registryKey.GetValue("Other_Encoding_CP")));
			string fullFolder = Path.GetFullPath(strFolderName).TrimEnd(Path.DirectorySeparatorChar);
			SearchOption searchOption = Convert.ToBoolean(registryKey.GetValue("CheckBox_SubFolder")) ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
			foreach (string file in Directory.GetFiles(fullFolder, (string)registryKey.GetValue("FileName"), searchOption))
			{
				try
				{
					byte[] bytes = File.ReadAllBytes(file);
					Encoding charEncode = defaultEncode;
					if (Convert.ToBoolean(registryKey.GetValue("Check_AutoDetect")))
					{
						// BOM で判別（UTF-32 LE の BOM は UTF-16 LE の BOM で始まるので先に見る）
						foreach (int bomIndex in new int[] { 6, 11, 5, 1, 10 })
						{
							if (startsWith(bytes, Module1.getIndex2CharEncode(bomIndex).GetPreamble()))
							{
								charEncode = Module1.getIndex2CharEncode(bomIndex);
								break;
							}
						}
					}
					int preambleLen = startsWith(bytes, charEncode.GetPreamble()) ? charEncode.GetPreamble().Length : 0;
					string text = charEncode.GetString(bytes, preambleLen, bytes.Length - preambleLen);
					
					int count = 0;
					foreach (PairString pair in pairs)
					{
						if (string.IsNullOrEmpty(pair.strBefore))
							continue;
						// 正規表現でなければ、置換前後文字列をそのまま（大小文字を区別して）扱う
						bool chkRegExp = Convert.ToBoolean(registryKey.GetValue("CheckBox_RegExp"));
						Regex regex = chkRegExp ? new Regex(pair.strBefore, options) : new Regex(Regex.Escape(pair.strBefore));
						count += regex.Matches(text).Count;
						text = regex.Replace(text, chkRegExp ? pair.strAfter : pair.strAfter.Replace("$", "$$"));
					}
					if (count == 0)
						continue;
					
					if (Convert.ToBoolean(registryKey.GetValue("CheckBox_Backup")))
					{
						string bakFile = file + ".bak";
						if (Convert.ToInt32(registryKey.GetValue("Radio_BakSel")) == 1)
						{
							bakFile = Path.Combine((string)registryKey.GetValue("TextBox_BakFolder"), file.Substring(fullFolder.Length + 1));
							Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(bakFile)));
						}
						File.Copy(file, bakFile, true);
					}
					DateTime lastWriteTime = File.GetLastWriteTime(file);
					File.WriteAllText(file, text, charEncode);
					if (Convert.ToBoolean(registryKey.GetValue("chkNoChangeTimeStamp")))
						File.SetLastWriteTime(file, lastWriteTime);
					Console.WriteLine(file + Module1.MJP(" : 置換 " + count + " 箇所", " : " + count + " replaced"));
				}
				catch (Exception ex)
				{
					Console.WriteLine("mlrep: " + Module1.MJP("置換できません", "Cannot replace") + " - " + file + " : " + ex.Message);
					return 1;
				}
			}
			return 0;
		}
		
		private static bool startsWith(byte[] bytes, byte[] head)
		{
			if (head.Length == 0 || bytes.Length < head.Length)
				return false;
			for (int i = 0; i < head.Length; i++)
			{
				if (bytes[i] != head[i])
					return false;
			}
			return true;
		}
	}
}
