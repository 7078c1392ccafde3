/*
 * Checks SendMail end to end against netDumbster's in-process SMTP server on a random loopback
 * port: the recipients split at semicolons, the CC, the subject, the priority, the body and the
 * attachment name must all arrive. A second test sends to a port with no listener and expects the
 * failure to come back in the result instead of as an exception.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using isiKernel2022S0ComWrapper;
using netDumbster.smtp;
using Xunit;

namespace isiKernel2022S0ComWrapper.Tests
{
	public class ComWrapperSmtpTests
	{
		private static CWSendMailInput Mail(int porta)
		{
			CWSendMailInput inp = new CWSendMailInput();
			inp.Servidor.Nome = "localhost";
			inp.Servidor.Port = porta;
			inp.Mensagem.De = "erp@example.com";
			// Two addresses joined by a semicolon must arrive as two separate To recipients.
			inp.Mensagem.Para = "a@example.com;b@example.com";
			inp.Mensagem.CC = "c@example.com";
			inp.Mensagem.Assunto = "Fatura FT A 1";
			inp.Mensagem.Mensagem = "Segue a fatura.";
			// High priority is expected to show up as the Importance value high on the received
			// message.
			inp.Mensagem.Prioridade = CWMensagemMailInput.PrioridadeMail.High;
			return inp;
		}

		[Fact]
		public void SendMail_EntregaAMensagemComoPreenchida()
		{
			string anexo = Path.Combine(Directory.CreateTempSubdirectory().FullName, "ft1.pdf");
			File.WriteAllText(anexo, "FT A 1/2026");
			using (SimpleSmtpServer servidor = Configuration.Configure().WithAddress(IPAddress.Loopback).WithRandomPort().Build())
			{
				CWSendMailInput inp = Mail(servidor.Configuration.Port);
				inp.Mensagem.Anexos = anexo;

				CwResult result = new ComWrapperSmtp().SendMail(inp);

				Assert.Equal(CwResult.EnumResultType.success, result.Tipo);
				SmtpMessage recebida = Assert.Single(servidor.ReceivedEmail);
				// The recipients are sorted before comparing, so the test does not depend on the
				// order in which they arrive.
				Assert.Equal(new[] { "a@example.com", "b@example.com" }, recebida.ToAddresses.Select(e => e.Address).OrderBy(e => e));
				Assert.Equal("c@example.com", Assert.Single(recebida.CcAddresses).Address);
				Assert.Equal("Fatura FT A 1", recebida.Subject);
				Assert.Equal("high", recebida.Importance);
				Assert.Contains(recebida.MessageParts, p => p.BodyData.Contains("Segue a fatura."));
				Assert.Contains(recebida.MessageParts, p => p.HeaderData.Contains("ft1.pdf"));
			}
		}

		[Fact]
		public void SendMail_SemServidor_DevolveOErro()
		{
			// Binding to port 0 lets the system choose a free port; stopping the listener at once
			// leaves that port with nothing listening.
			TcpListener livre = new TcpListener(IPAddress.Loopback, 0);
			livre.Start();
			int porta = ((IPEndPoint)livre.LocalEndpoint).Port;
			livre.Stop();

			CwResult result = new ComWrapperSmtp().SendMail(Mail(porta));

			Assert.Equal(CwResult.EnumResultType.error, result.Tipo);
			// The text of the SmtpException that SmtpClient throws when it cannot connect.
			Assert.Contains("Failure sending mail", result.Mensagem);
		}
	}
}
