// Stand-in for the mail sender of the ERP's kernel isiKernel2022S, which no registry serves:
// it sends for real over SMTP with System.Net.Mail.
using System;
using System.Net;
using System.Net.Mail;

namespace isiKernel2022S
{
	public class SmtpMail
	{

		#region Private Methods

		private static string[] Lista(string valores)
		{
			return (valores ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
		}

		#endregion

		#region Public Methods

		public Result SendMail(MensagemMail msg, ServidorSmtp srv)
		{
			Result result = new Result();
			try
			{
				using (MailMessage mail = new MailMessage())
				using (SmtpClient cliente = new SmtpClient(srv.Nome, srv.Port))
				{
					mail.From = new MailAddress(msg.De);
					foreach (string endereco in Lista(msg.Para))
						mail.To.Add(endereco.Trim());
					foreach (string endereco in Lista(msg.CC))
						mail.CC.Add(endereco.Trim());
					foreach (string endereco in Lista(msg.Bcc))
						mail.Bcc.Add(endereco.Trim());
					foreach (string anexo in Lista(msg.Anexos))
						mail.Attachments.Add(new Attachment(anexo.Trim()));
					mail.Subject = msg.Assunto;
					mail.Body = msg.Mensagem;
					mail.IsBodyHtml = msg.IsMensagemHtml;
					mail.Priority = msg.Prioridade;

					cliente.EnableSsl = srv.EnableSSL;
					if (!string.IsNullOrEmpty(srv.Utilizador))
						cliente.Credentials = new NetworkCredential(srv.Utilizador, srv.Password);
					cliente.Send(mail);
				}
			}
			catch (Exception ex)
			{
				result.Tipo = Result.EnumResultType.error;
				result.Mensagem = "SmtpMail::SendMail Erro " + ex.Message;
			}
			return result;
		}

		#endregion

	}
}
