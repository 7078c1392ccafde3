namespace isiKernel2022S0ComWrapper.My
{
	internal sealed partial class MySettings : System.Configuration.ApplicationSettingsBase
	{
		private static MySettings defaultInstance = (MySettings)Synchronized(new MySettings());

		public static MySettings Default
		{
			get
			{
				return defaultInstance;
			}
		}
	}

	[Microsoft.VisualBasic.HideModuleName()]
	[System.Diagnostics.DebuggerNonUserCode()]
	internal static class MySettingsProperty
	{
		[System.ComponentModel.Design.HelpKeyword("My.Settings")]
		internal static MySettings Settings
		{
			get
			{
				return MySettings.Default;
			}
		}
	}
}
