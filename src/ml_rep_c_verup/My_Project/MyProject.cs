namespace mlrepc.My
{
	// VB コンパイラが生成する My.MyProject の代わり（mlrepc.cs が My.MyProject.Computer.FileSystem を使う）
	internal static class MyProject
	{
		private static readonly Microsoft.VisualBasic.Devices.Computer m_computer = new Microsoft.VisualBasic.Devices.Computer();
		
		internal static Microsoft.VisualBasic.Devices.Computer Computer
		{
			get
			{
				return m_computer;
			}
		}
	}
}
