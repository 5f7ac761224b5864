// Microsoft.VisualBasic ランタイム（Version 10.0.0.0）の代わり。
// Debian の Mono は Microsoft.VisualBasic の参照 API しか持たず、NuGet の Microsoft.VisualBasic は
// Interaction.IIf も Devices も持たないため、mlrepc.exe（参照アセンブリに対してコンパイル）が
// Mono の下で結び付くよう、mlrepc が呼ぶメンバーだけを本物と同じ名前空間・形で置く。
using System;
using System.IO;
using System.Text;

namespace Microsoft.VisualBasic
{
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public sealed class HideModuleNameAttribute : Attribute
	{
	}

	public sealed class Interaction
	{
		private Interaction()
		{
		}

		public static object IIf(bool Expression, object TruePart, object FalsePart)
		{
			return Expression ? TruePart : FalsePart;
		}
	}
}

namespace Microsoft.VisualBasic.CompilerServices
{
	public sealed class Conversions
	{
		private Conversions()
		{
		}

		public static int ToInteger(string Value)
		{
			return int.Parse(Value);
		}
	}

	public sealed class Operators
	{
		private Operators()
		{
		}

		// VB の文字列比較：Nothing は "" と同じ、TextCompare なら英大小文字を区別しない
		public static int CompareString(string Left, string Right, bool TextCompare)
		{
			int result = TextCompare ? string.Compare(Left ?? "", Right ?? "", StringComparison.CurrentCultureIgnoreCase) : string.CompareOrdinal(Left ?? "", Right ?? "");
			return Math.Sign(result);
		}
	}

	public sealed class ProjectData
	{
		[ThreadStatic]
		private static Exception m_projectError;

		private ProjectData()
		{
		}

		public static void SetProjectError(Exception ex)
		{
			m_projectError = ex;
		}

		public static void ClearProjectError()
		{
			m_projectError = null;
		}
	}
}

namespace Microsoft.VisualBasic.Devices
{
	public class ServerComputer
	{
		private readonly MyServices.FileSystemProxy m_fileSystem = new MyServices.FileSystemProxy();

		public MyServices.FileSystemProxy FileSystem
		{
			get
			{
				return m_fileSystem;
			}
		}
	}

	public class Computer : ServerComputer
	{
	}
}

namespace Microsoft.VisualBasic.MyServices
{
	public class FileSystemProxy
	{
		internal FileSystemProxy()
		{
		}

		public string ReadAllText(string file, Encoding encoding)
		{
			return File.ReadAllText(file, encoding);
		}
	}
}
