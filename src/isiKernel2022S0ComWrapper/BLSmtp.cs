/*
 * Sends one e-mail by copying a message and an SMTP server description into isiKernel2022S objects
 * and calling SmtpMail.SendMail. The library's result becomes a CwResult, and any exception
 * becomes an error result whose message includes the inner exception's message.
 */
using System;

namespace isiKernel2022S0ComWrapper
{
	public class BLSmtp
	{

		#region Construction Destruction

		public BLSmtp()
		{
		}
		#endregion

		#region New Methods

		public CwResult SendMail(CWMensagemMailInput msgInput, CWServidorSmtpInput srvInput)
		{
			CwResult result = new CwResult(CwResult.EnumResultType.success);
			try
			{
				isiKernel2022S.SmtpMail objSmtp = new isiKernel2022S.SmtpMail();
				isiKernel2022S.MensagemMail objMsg = new isiKernel2022S.MensagemMail();
				isiKernel2022S.ServidorSmtp objSrv = new isiKernel2022S.ServidorSmtp();

				objSrv.Nome = srvInput.Nome;
				objSrv.Utilizador = srvInput.Utilizador;
				objSrv.Password = srvInput.Password;
				objSrv.EnableSSL = srvInput.EnableSSL;
				objSrv.Port = srvInput.Port;

				objMsg.De = msgInput.De;
				objMsg.Para = msgInput.Para;
				objMsg.CC = msgInput.CC;
				objMsg.Bcc = msgInput.Bcc;
				objMsg.Assunto = msgInput.Assunto;
				objMsg.Mensagem = msgInput.Mensagem;
				objMsg.IsMensagemHtml = msgInput.IsMensagemHtml;
				objMsg.Anexos = msgInput.Anexos;
				// The cast maps by numeric value. PrioridadeMail Normal=0, Low=1 and High=2 line
				// up with MailPriority Normal, Low and High, so reordering either enum changes the
				// priority sent.
				objMsg.Prioridade = (System.Net.Mail.MailPriority)msgInput.Prioridade;

				isiKernel2022S.Result r;
				r = objSmtp.SendMail(objMsg,objSrv);
				result.Tipo = r.Tipo;
				result.Mensagem = r.Mensagem;
			}
			catch (Exception ex)
			{
				result.Tipo = CwResult.EnumResultType.error;
				result.Mensagem = "BLSmtp::SendMail: " + ex.Message;
				if (ex.InnerException != null)
					result.Mensagem += "\r\nInner : " + ex.InnerException.Message;
			}
			return result;
		}
		#endregion

	}
}
