// Stand-in for the mail message of the ERP's kernel isiKernel2022S, which no registry serves.
using System.Net.Mail;

namespace isiKernel2022S
{
	public class MensagemMail
	{

		#region Public Properties

		public string De { get; set; }
		public string Para { get; set; }
		public string CC { get; set; }
		public string Bcc { get; set; }
		public string Assunto { get; set; }
		public string Mensagem { get; set; }
		public bool IsMensagemHtml { get; set; }
		public string Anexos { get; set; }
		public MailPriority Prioridade { get; set; }

		#endregion

	}
}
