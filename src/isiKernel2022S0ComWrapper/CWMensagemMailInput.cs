/*
 * Describes one e-mail for BLSmtp.SendMail and exposes it to COM through AutoDual. Every value is
 * passed through as given, and Prioridade is cast by number to MailPriority.
 */
using System.Runtime.InteropServices;
using System;

namespace isiKernel2022S0ComWrapper
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class CWMensagemMailInput
	{

		#region Enumerations

		/// <summary>
		/// The order fixes the values Normal=0, Low=1 and High=2. BLSmtp casts these directly to
		/// MailPriority, so the order must stay the same.
		/// </summary>
		public enum PrioridadeMail
		{
			Normal,
			Low,
			High
		}

		#endregion

		#region Public Properties

		public String De { get; set; }
		public String Para { get; set; }
		public String CC { get; set; }
		public String Bcc { get; set; }
		public String Assunto { get; set; }
		public String Mensagem { get; set; }
		public Boolean IsMensagemHtml { get; set; }
		public String Anexos { get; set; }
		public PrioridadeMail Prioridade { get; set; }

		#endregion

		#region Construction Destruction

		public CWMensagemMailInput()
		{

			//*** Initialize Default arguments
			IsMensagemHtml = false;
			Prioridade = PrioridadeMail.Normal;

		}
		#endregion

	}
}
