/*
 * Describes the SMTP server for BLSmtp.SendMail. Unset values keep their defaults: null strings,
 * EnableSSL false and Port 0.
 */
using System.Runtime.InteropServices;
using System;

namespace isiKernel2022S0ComWrapper
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class CWServidorSmtpInput
	{
		#region Public Properties

		public String Nome { get; set; }
		public String Utilizador { get; set; }
		public String Password { get; set; }
		public Boolean EnableSSL { get; set; }
		public int Port { get; set; }

		#endregion

		#region Construction Destruction

		public CWServidorSmtpInput()
		{
		}

		#endregion

	}
}
