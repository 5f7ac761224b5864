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
