using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Threading;
using Microsoft.Win32;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace mlrepc
{
	internal static class Module1
	{
		public const string rKeyName = @"Software\PellaVo\mlrep\CurrentVersion";
		public static bool modeJP = true;
		public static string MJP(string jstr, string estr)
		{
			if (modeJP)
				return jstr;
			return estr;
		}
		
		// mlrepc [options] {/e:before | /e@beforefile /a:after | /a@afterfile | /m@more.xml} [/d:target_dir] /n:target_file
		[STAThread]
		public static int Main(string[] cmdArgs)
		{
			string env_lang;
			FileVersionInfo ent;
			Encoding charEncode;//文字コード（置換対象ファイルの文字コードとは無関係）
			bool chkSubFolder=false, chkBak=false, chkBakFolder=false, chkRegExp=false, chkICase=false;
			bool chkSingle=false, chkMulti=false, chkAutoDetect=false, chkForceTimestamp=false;
			
			string strFileName = null;//...FileName
			string strBeforeText = null;//（幾つかの名前からセット）
			string strBeforeFile = null;//...Before
			string strAfterText = null;//...After
			string strAfterFile = null;//...AfterFile
			string strReplacesFile = null;//...ReplaceFile
			string strFolderName = ".";//...Folder
			string strBackFolder = null;//...BackFolder
			List<PairString> arraychangeFiles2 = null;//...新バージョンMoreReplaceファイル
			
			int wkzCharCd = 0;
			int cmbEncode = 0;
			int otherEncodeCP = 0;
			
			env_lang = Environment.GetEnvironmentVariable("MLREP_LANG");
			if (env_lang != null && env_lang.ToUpper() == "JA")
			{
			   System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ja", false);
			}
			else if (env_lang != null && env_lang.ToUpper() != "JA")
			{
			    modeJP=false;
			    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en", false);
			}
			else if(!(System.Threading.Thread.CurrentThread.CurrentUICulture.Name.StartsWith("ja")) && !(System.Threading.Thread.CurrentThread.CurrentUICulture.Name.StartsWith("en")))
			{
			    modeJP=false;
			    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en", false);
			}
			else
			{
			    if (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.StartsWith("en"))
			    {
			        modeJP=false;
			    }
			}

			// 引数なし、または /? の時は使い方を表示
			if (cmdArgs.Length == 0 || (cmdArgs.Length > 0 && (cmdArgs[0] == "/?" || cmdArgs[0] == "-?")) )
			{
				ent = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                string cAssemblyTitle = " version " + ent.FileMajorPart.ToString() + "." + ent.FileMinorPart.ToString() + "." + ent.FileBuildPart.ToString();
                string cCopyright = ent.LegalCopyright;
                if (modeJP)
                {
    				Console.WriteLine("複数行置換コマンドライン版 ver." + cAssemblyTitle + " " + cCopyright);
    				Console.WriteLine("テキストファイルに対する複数行文字列の置換を行います。このプログラムを実行するには、同梱された複数行置換GUI版(mlrep.exe)が必要です。");
    
    				Console.WriteLine();
    				Console.WriteLine("mlrepc [options] {</e:置換前文字列 | /e@置換前文字列記述ファイル> </a:置換後文字列 | /a@置換後文字列記述ファイル> | </m@さらに指定の.xml>} [/d:対象フォルダ名のフルパス] </n:対象ファイル名>");
    				Console.WriteLine();
    				Console.WriteLine("■options");
    				Console.WriteLine("　/S" + "  … " + "サブフォルダも検索する。");
    				Console.WriteLine("　/KB" + " … " + "置換前ファイルを ～.bak という名前で待避する。");
    				Console.WriteLine("　/KC:待避先フォルダ" + " … " + "置換前ファイルを待避先フォルダへ待避する。");
    				Console.WriteLine("　/R" + "  … " + "置換前文字列の指定に正規表現を利用する。");
    				Console.WriteLine("　/I" + "  … " + "/R利用時に、英大小文字を区別しない。");
    				Console.WriteLine("　/G" + "  … " + "/R利用時に、単一行モードとして動作する。");
    				Console.WriteLine("　/M" + "  … " + "/R利用時に、複数行モードとして動作する。");
    				Console.WriteLine("　/U" + "  … " + "ファイルの文字コードを自動判別する。");
    				Console.WriteLine("　       " + "(誤判断があり得るのでバックアップ取得を奨励)");
    				Console.WriteLine("　/O:文字コード" + " … " + "/Uを利用しない場合、あるいは/Uで判断不可となった場合に");
    				Console.WriteLine("　                 " + "採用される文字コード。");
    				Console.WriteLine("　/F:文字コード" + " … " + "置換前および置換後文字列記述ファイルの文字コード。省略");
    				Console.WriteLine("　                 " + "するとUTF-8を仮定する。");
    				Console.WriteLine("　/T" + "  … " + "タイムスタンプを維持する。");
    				Console.WriteLine();
    				Console.WriteLine("■文字コード");
    				Console.WriteLine("　文字コードには、次のいずれかを指定します。");
    				Console.WriteLine("　sjis, euc, jis, utf7, utf8, utf8n, utf16, utf16n, utf16be, utf16ben, utf32, utf32n, utf32be, utf32ben, ebcdic, 任意のコードページ");
    				Console.WriteLine();
    				Console.WriteLine("■対象フォルダ・対象ファイル・置換前後文字列の指定方法について");
				    Console.WriteLine("　GUI版と異なり、カンマ区切りなどにより複数指定はありません。本コマンドラインを複数回実行することを想定しています。");
				    Console.WriteLine();
				    Console.WriteLine("■ファイル名の指定方法について");
				    Console.WriteLine("　/nのファイル名指定の中で、フォルダ名やドライブ名は指定できません。/dを利用して下さい。");
                }
                else
                {
                    Console.WriteLine("Multiline Replace ver." + cAssemblyTitle + " " + cCopyright);
                    Console.WriteLine();
                    Console.WriteLine("mlrepc [options] {</e:before | /e@beforefile> </a:after | /a@afterfile> | </m@more.xml>} [/d:target_dir] </n:target_file>");
                    Console.WriteLine();
                    Console.WriteLine("*options");
                    Console.WriteLine("　/S  ... Search in subfolders");
                    Console.WriteLine("　/KB ... Backup to *.bak files");
                    Console.WriteLine("　/KC:folder ... Backup to folder");
                    Console.WriteLine("　/R  ... Use regular expressions");
                    Console.WriteLine("　/I  ... Ignore case (with /R)");
                    Console.WriteLine("　/G  ... Single line mode (with /R)");
                    Console.WriteLine("　/M  ... Multi line mode (with /R)");
                    Console.WriteLine("　/U  ... Auto detect for charcter code.");
                    Console.WriteLine("　/O:char_code ... Character code of target files. (Not auto detect)");
                    Console.WriteLine("　/F:char_code ... Character code of beforefile and afterfile. (def:UTF-8)");
                    Console.WriteLine("　/T  ... Do not change the time stamp.");
                    Console.WriteLine();
                    Console.WriteLine("*char_code");
                    Console.WriteLine("　sjis, euc, jis, utf7, utf8, utf8n, utf16, utf16n, utf16be, utf16ben, utf32, utf32n, utf32be, utf32ben, ebcdic and other code page.");
                }
                
				Console.WriteLine();
				return 0;
			}
            
            // チェックボックスの初期状態をセット
            chkSubFolder = false;//サブフォルダ検索（なし）
            chkBak = false ;//バックアップ取得（なし）
            chkBakFolder = false;//退避先指定フォルダ
            strBackFolder = "";
            chkRegExp = false;//.NET正規表現
            chkICase = false;//大文字小文字を区別しない
            chkSingle = false;//シングルラインモード
            chkMulti = false;
            chkAutoDetect = false;//文字コードを自動判別します。（注意を促すダイアログを表示）
            cmbEncode = 0;//置換対象ファイルの文字コード
            otherEncodeCP = 0;
            charEncode = new UTF8Encoding(true);
            chkForceTimestamp = false;//置換前後でタイムスタンプを維持する
            
            strBeforeText = null;//（幾つかの名前からセット）
            strAfterText = null;//...After
            strFolderName = ".";//...Folder
            strFileName = null;//...filePattern
            strBeforeFile = null;//...Before
            strAfterFile = null;//...AfterFile
            strReplacesFile = null;//...ReplaceFile
            arraychangeFiles2 = null;//...新バージョンMoreReplaceファイル

			
			
			// 引数解析
			for (int i = 0; i <= cmdArgs.Length - 1 ; i++)
			{
				if (cmdArgs[i].Length > 0 && (cmdArgs[i][0] == '/' || cmdArgs[i][0] == '-'))
				{
					if (cmdArgs[i].Length == 2 && char.ToUpper(cmdArgs[i][1]) == 'S')
					{
						chkSubFolder = true;
					}
					else if (cmdArgs[i].Length == 3 && char.ToUpper(cmdArgs[i][1]) == 'K' && char.ToUpper(cmdArgs[i][2]) == 'B')
					{
						if (chkBakFolder)
						{
						    Console.WriteLine("mlrepc: " + MJP("不正なオプション - /KB と /KC を同時に指定できません。","Parameter error - /KB and /KC can not be specified at the same time."));
							return 1;
						}
						chkBak = true;
					}
					else if (cmdArgs[i].Length > 4 && char.ToUpper(cmdArgs[i][1]) == 'K' && char.ToUpper(cmdArgs[i][2]) == 'C' && cmdArgs[i][3] == ':')
					{
					    if (chkBak)
						{
						    Console.WriteLine("mlrepc: " + MJP("不正なオプション - /KB と /KC を同時に指定できません。","Parameter error - /KB and /KC can not be specified at the same time."));
							return 1;
						}
						chkBakFolder = true;
						strBackFolder = cmdArgs[i].Substring(4);
					}
					else if (cmdArgs[i].Length == 2 && char.ToUpper(cmdArgs[i][1]) == 'R')
					{
						chkRegExp = true;
					}
					else if (cmdArgs[i].Length == 2 && char.ToUpper(cmdArgs[i][1]) == 'I')
					{
						chkICase = true;
					}
					else if (cmdArgs[i].Length == 2 && char.ToUpper(cmdArgs[i][1]) == 'G')
					{
						chkSingle = true;
					}
					else if (cmdArgs[i].Length == 2 && char.ToUpper(cmdArgs[i][1]) == 'M')
					{
						chkMulti = true;
					}
					else if (cmdArgs[i].Length == 2 && char.ToUpper(cmdArgs[i][1]) == 'U')
					{
						chkAutoDetect = true;
					}
					else if (cmdArgs[i].Length > 3 && char.ToUpper(cmdArgs[i][1]) == 'O' && cmdArgs[i][2] == ':')
					{
						cmbEncode = getCharCodeIndex(cmdArgs[i].Substring(3));
						if (cmbEncode == -1)
						{
							Console.WriteLine("mlrepc: " + MJP("不正な文字コード指定","Wrong character code") + " - " + cmdArgs[i]);
							return 1;
						}
						if (cmbEncode == 15)
						{
							//キャラクタセットを指定した場合。
							otherEncodeCP = Conversions.ToInteger(cmdArgs[i].Substring(3));
						}
					}
					else if (cmdArgs[i].Length > 3 && char.ToUpper(cmdArgs[i][1]) == 'F' && cmdArgs[i][2] == ':')
					{
						wkzCharCd = getCharCodeIndex(cmdArgs[i].Substring(3));
						if (wkzCharCd == -1)
						{
							Console.WriteLine("mlrepc: " + MJP("不正な文字コード指定","Wrong character code") + " - " + cmdArgs[i]);
							return 1;
						}
						charEncode = getIndex2CharEncode(wkzCharCd);
						if (charEncode == null)
						{
							//キャラクタセットを指定した場合。
							try
							{
								charEncode = Encoding.GetEncoding(Conversions.ToInteger(cmdArgs[i].Substring(3)));
							}
							catch(Exception)
							{
								Console.WriteLine("mlrepc: " + MJP("不正な文字コード指定","Wrong character code") + " - " + cmdArgs[i]);
								return 1;
							}
						}

					}
					else if (cmdArgs[i].Length == 2 && char.ToUpper(cmdArgs[i][1]) == 'T')
					{
						chkForceTimestamp = true;
					}
					else if (cmdArgs[i].Length > 3 && char.ToUpper(cmdArgs[i][1]) == 'E' && cmdArgs[i][2] == ':')
					{
						strBeforeText = cmdArgs[i].Substring(3);
					}
					else if (cmdArgs[i].Length > 3 && char.ToUpper(cmdArgs[i][1]) == 'E' && cmdArgs[i][2] == '@')
					{
						strBeforeFile = cmdArgs[i].Substring(3);
					}
					else if (cmdArgs[i].Length > 2 && char.ToUpper(cmdArgs[i][1]) == 'A' && cmdArgs[i][2] == ':')
					{
						strAfterText = cmdArgs[i].Substring(3);
					}
					else if (cmdArgs[i].Length > 3 && char.ToUpper(cmdArgs[i][1]) == 'A' && cmdArgs[i][2] == '@')
					{
						strAfterFile = cmdArgs[i].Substring(3);
					}
					else if (cmdArgs[i].Length > 3 && char.ToUpper(cmdArgs[i][1]) == 'M' && cmdArgs[i][2] == '@')
					{
						strReplacesFile = cmdArgs[i].Substring(3);
					}
					else if (cmdArgs[i].Length > 3 && char.ToUpper(cmdArgs[i][1]) == 'D' && cmdArgs[i][2] == ':')
					{
						strFolderName = cmdArgs[i].Substring(3);
					}
					else if (cmdArgs[i].Length > 3 && char.ToUpper(cmdArgs[i][1]) == 'N' && cmdArgs[i][2] == ':')
					{
						strFileName = cmdArgs[i].Substring(3);
						if (strFileName.IndexOf('\\') != -1 || strFileName.IndexOf(':') != -1)
						{
							Console.WriteLine("mlrepc: " + MJP("/n 指定のファイル名の中にフォルダ名やドライブ名は指定できません。フォルダ名やドライブ名は /d で指定して下さい。","If you specify a directory name, you use parameter /d."));
							return 1;
						}
					}
					else
					{
						Console.WriteLine("mlrepc: " + MJP("不正なオプション","Parameter error") + " - " + cmdArgs[i]);
						if (cmdArgs[i] == "" && modeJP)
						{
						    Console.WriteLine("mlrepc: オプション指定の中にスペースや、 < や > などの文字を使用したい場合は、引数をダブルコーテーション(\")で囲って下さい。");
						}
						return 1;
					}
				}
				else
				{
					// ファイル名
					Console.WriteLine("mlrepc: " + MJP("不正な引数","Parameter error") + " - " + cmdArgs[i]);
					return 1;
				}
			}

            // 置換前文字列　または　ファイル名から読み込み
			if (strBeforeFile != null)
			{
				try
				{
					strBeforeText = My.MyProject.Computer.FileSystem.ReadAllText(strBeforeFile, charEncode);
				}
				catch(FileNotFoundException)
				{
					Console.WriteLine("mlrepc: " + MJP("置換前文字列記述ファイルが見つかりません","Cannot open the file") + " - " + strBeforeFile);
					return 1;
				}
				catch(Exception ex2)
				{
					Console.WriteLine("mlrepc: " + MJP("置換前文字列記述ファイルを開けません","Cannot open the file") + " - " + strBeforeFile);
					Console.WriteLine(ex2.ToString());
					return 1;
				}
			}
			if (strAfterFile != null)
			{
				try
				{
					strAfterText = My.MyProject.Computer.FileSystem.ReadAllText(strAfterFile, charEncode);
				}
				catch(FileNotFoundException)
				{
					Console.WriteLine("mlrepc: " + MJP("置換後文字列記述ファイルが見つかりません","Cannot open the file") + " - " + strAfterFile);
					return 1;
				}
				catch(Exception ex2)
				{
					Console.WriteLine("mlrepc: " + MJP("置換後文字列記述ファイルを開けません","Cannot open the file") + " - " + strAfterFile);
					Console.WriteLine(ex2.ToString());
					return 1;
				}
			}


			
			if (strReplacesFile != null)
			{
			    //新バージョンの「さらに指定」ファイルをコマンドラインで指定
			    try
				{
					XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<PairString>));
					XmlDocument xmlDocument = new XmlDocument();
					xmlDocument.PreserveWhitespace = true;
					xmlDocument.XmlResolver = null;
					arraychangeFiles2 = new List<PairString>();
					xmlDocument.Load(strReplacesFile);
					XmlNodeReader xmlNodeReader = new XmlNodeReader(xmlDocument.DocumentElement);
					try
					{
						arraychangeFiles2 = (List<PairString>)xmlSerializer.Deserialize(xmlNodeReader);
					}
					finally
					{
						if (xmlNodeReader != null)
						{
							xmlNodeReader.Dispose();
						}
					}
					if (strBeforeText == null && strAfterText == null)
					{
					    //「さらに指定」具体指定されていた場合は、単一指定がなくてもOK
					    strBeforeText = "";
					    strAfterText = "";
					}
					
				}
				catch(FileNotFoundException)
				{
					Console.WriteLine("mlrepc: " + MJP("「さらに指定」のXMLファイルが見つかりません","Cannot open the more xml file") + " - " + strReplacesFile);
					return 1;
				}
				catch(Exception ex2)
				{
					Console.WriteLine("mlrepc: " + MJP("「さらに指定」のXMLファイルを正しく読み込めません","Cannot open the more xml file") + " - " + strReplacesFile);
					Console.WriteLine(ex2.ToString());
					return 1;
				}
			}

			if (strBeforeText == null || strAfterText == null || strFileName == null)
			{
				Console.WriteLine("mlrepc: " + MJP("必要な引数がそろっていません。最低でも、置換前文字列・置換後文字列(または「さらに指定の.xml」)、ファイル名は指定する必要があります。","Parameter is not enough."));
				return 1;
			}

            // レジストリキーに現在値をセット
			try
			{
				RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(rKeyName);
				if (registryKey != null)
				{
					registryKey.SetValue("FolderName", strFolderName);
					registryKey.SetValue("FileName", strFileName);
					registryKey.SetValue("CheckBox_SubFolder", chkSubFolder);
					registryKey.SetValue("CheckBox_MultiCSVDir", 0);
					registryKey.SetValue("CheckBox_MultiCSV", 0);
					registryKey.SetValue("CheckBox_Backup", Interaction.IIf(chkBak || chkBakFolder, 1, 0));
					registryKey.SetValue("CheckBox_RegExp", chkRegExp);
					registryKey.SetValue("Check_ICase", chkICase);
					registryKey.SetValue("Check_Single", chkSingle);
					registryKey.SetValue("Check_Multiline", chkMulti);
					registryKey.SetValue("ComboBox_Encodings_Index", cmbEncode);
					registryKey.SetValue("Other_Encoding_CP", otherEncodeCP);
					registryKey.SetValue("Check_AutoDetect", chkAutoDetect);
					registryKey.SetValue("TextBox_Before", strBeforeText);
					registryKey.SetValue("TextBox_After", strAfterText);
					registryKey.SetValue("Radio_BakSel", Interaction.IIf(chkBak, 0, 1));
					registryKey.SetValue("TextBox_BakFolder", strBackFolder);
					registryKey.SetValue("CheckBox_SelectFiles", 0);
					registryKey.SetValue("CheckBox_IgnoreErr", 0);
					registryKey.SetValue("chkNoChangeTimeStamp", chkForceTimestamp);
					if (arraychangeFiles2 != null)
					{
						for (int i = 0 ; i <= 999 ; i++)
						{
							string moreBeforeKey = "more" + i.ToString("D3") + "Before";
							registryKey.DeleteValue(moreBeforeKey, false);
							string moreAfterKey = "more" + i.ToString("D3") + "After";
							registryKey.DeleteValue(moreAfterKey, false);
							if (arraychangeFiles2.Count > i)
							{
								registryKey.SetValue(moreBeforeKey, arraychangeFiles2[i].strBefore);
								registryKey.SetValue(moreAfterKey, arraychangeFiles2[i].strAfter);
							}
						}
						registryKey.SetValue("chkMore", 1);
					}
					else
					{
						registryKey.SetValue("chkMore", 0);
					}
					registryKey.Close();
				}
			}
			catch(Exception ex)
			{
				Console.WriteLine("mlrepc: " + MJP("レジストリキーを開けません - ","Cannot open the registry key - ") + rKeyName);
				Console.WriteLine(ex.ToString());
				return 1;
			}
			
			
            // mlrep.exe プロセス起動
			Module[] modules = Assembly.GetExecutingAssembly().GetModules(false);
			Module module = modules[0];
			string appPath = module.FullyQualifiedName;
			Regex P_Regex = new Regex(@"([\\/])mlrepc.exe$", RegexOptions.IgnoreCase);
			appPath = P_Regex.Replace(appPath, "$1mlrep.exe");
			
			Process process = new Process();
			
			process.StartInfo.UseShellExecute = false;
			//プロセスからのデータの読み取りを可能にする
			process.StartInfo.RedirectStandardOutput = true;
			//ファイル名を設定
			process.StartInfo.FileName = appPath;
			//コマンドライン引数
			process.StartInfo.Arguments = @"/CUIMODE";

			//起動
			process.Start();

			
			//標準出力の読み取り
			TextReader sReader = process.StandardOutput;
			
			do
			{
			    while (sReader.Peek() > 0)
			    {
			        char[] fstr = new char[1001];
			        int fstrLen = sReader.Read(fstr, 0, fstr.Length);
			        string ostr = new string(fstr, 0, fstrLen);
			        Console.Write(ostr);
			    }
			} while (process.WaitForExit(100) == false);

			//残りの出力（パイプに残っていた分）を読み取る
			Console.Write(sReader.ReadToEnd());
			
			return process.ExitCode;
		}

        //コンボボックスのインデックスに対応する文字コードを応答する。（その他のキャラクタセットの場合はnull）
		public static Encoding getIndex2CharEncode(int iCodeIndex)
        {
            switch (iCodeIndex)
            {
                //Shift-JIS (CP932)
                case 0:
                    return Encoding.GetEncoding(932);
                //UTF-16 LE with BOM
                case 1:
                    return new UnicodeEncoding(false, true);
                //EUC-JP (CP51932)
                case 2:
                    return Encoding.GetEncoding(51932);
                //ISO-2022-JP (CP50220)
                case 3:
                    return Encoding.GetEncoding(50220);
                //UTF-7   BOMつかない
                case 4:
                    return new UTF7Encoding();
                //UTF-8 with BOM
                case 5:
                    return new UTF8Encoding(true);
                //UTF-32 LE with BOM
                case 6:
                    return new UTF32Encoding(false, true);
                //UTF-16 LE without BOM
                case 7:
                    return new UnicodeEncoding(false, false);
                //UTF-8 withou BOM
                case 8:
                    return new UTF8Encoding(false);
                //UTF-32 LE without BOM
                case 9:
                    return new UTF32Encoding(false, false);
                //UTF-16 BE with BOM
                case 10:
                    return new UnicodeEncoding(true, true);
                //UTF-32 BE with BOM
                case 11:
                    return new UTF32Encoding(true, true);
                //UTF-16 BE without BOM
                case 12:
                    return new UnicodeEncoding(true, false);
                //UTF-32 BE without BOM
                case 13:
                    return new UTF32Encoding(true, false);
                //EBCDIC (CP20290)
                case 14:
                    return Encoding.GetEncoding(20290);
                //その他のキャラクタセット
                case 15:
                     return null;
                //何かの問題が起きていれば
                default:
                     return new UTF8Encoding(true);
             }
        }
        
        //文字列で指定された文字コードを設定可能なコンボボックスのインデックスで応答する。（設定可能でない場合は-1）
        public static int getCharCodeIndex(string strCharCode)
        {
            strCharCode = strCharCode.ToLower();
            if (strCharCode == "sjis" || strCharCode == "shiftjis" || strCharCode == "shift-jis")
            {
                return 0;
            }
            else if (strCharCode == "utf16" || strCharCode == "utf-16")
            {
                return 1;
            }
            else if (strCharCode == "euc" || strCharCode == "eucjp" || strCharCode == "euc-jp")
            {
                return 2;
            }
            else if (strCharCode == "jis" || strCharCode == "iso-2022-jp")
            {
                return 3;
            }
            else if (strCharCode == "utf7" || strCharCode == "utf-7")
            {
                return 4;
            }
            else if (strCharCode == "utf8" || strCharCode == "utf-8")
            {
                return 5;
            }
            else if (strCharCode == "utf32" || strCharCode == "utf-32" || strCharCode == "utf32le" || strCharCode == "utf-32le")
            {
                return 6;
            }
            else if (strCharCode == "utf16n" || strCharCode == "utf-16n" || strCharCode == "utf16nle" || strCharCode == "utf-16nle")
            {
                return 7;
            }
            else if (strCharCode == "utf8n" || strCharCode == "utf-8n")
            {
                return 8;
            }
            else if (strCharCode == "utf32n" || strCharCode == "utf-32n" || strCharCode == "utf32nle" || strCharCode == "utf-32nle")
            {
                return 9;
            }
            else if (strCharCode == "utf16be" || strCharCode == "utf-16be")
            {
                return 10;
            }
            else if (strCharCode == "utf32be" || strCharCode == "utf-32be")
            {
                return 11;
            }
            else if (strCharCode == "utf16ben" || strCharCode == "utf-16ben")
            {
                return 12;
            }
            else if (strCharCode == "utf32ben" || strCharCode == "utf-32ben")
            {
                return 13;
            }
            else if (strCharCode == "ebcdic" || strCharCode == "ebcdik")
            {
                return 14;
            }
            else if (Regex.IsMatch(strCharCode, @"^[0-9]{1,5}$"))
            {
                return 15;
            }
            else
            {
                return -1;
            }
        }

	}
	
    //検索変換後文字列のペアとなるクラス
    public class PairString
    {
        public string strBefore;
        public string strAfter;
    }
}
