/*
 * Command-line driver for the COM wrapper: the first argument picks mail, PDF or printer, the
 * remaining arguments fill that path's input object, and the wrapper's result type and message are
 * printed, with exit code 0 only on success.
 */
using System;
using System.IO;
using isiKernel2022S0ComWrapper;

// A COM client's part: fills the wrapper's input classes from the arguments and calls its COM entries.
//   pdf <tipo> <serie> <numero> <ano> <modelo> <ficheiro>
//   printer <tipo> <serie> <numero> <ano> <modelo> <impressora> <vias>
//   mail <servidor> <porta> <de> <para> <assunto> <mensagem> [anexos]
CwResult result;
// Any first argument other than mail or pdf takes the printer path, which reads args[1] through
// args[7].
if (args[0] == "mail")
{
	CWSendMailInput mail = new CWSendMailInput();
	mail.Servidor.Nome = args[1];
	mail.Servidor.Port = int.Parse(args[2]);
	mail.Mensagem.De = args[3];
	mail.Mensagem.Para = args[4];
	mail.Mensagem.Assunto = args[5];
	mail.Mensagem.Mensagem = args[6];
	// Attachments are optional: with only seven arguments the field stays null.
	mail.Mensagem.Anexos = args.Length > 7 ? args[7] : null;
	result = new ComWrapperSmtp().SendMail(mail);
}
else if (args[0] == "pdf")
{
	// The model path is split into its file name and the folder of its full path, e.g.
	// maps/Documento.rpt run from /home/u gives Documento.rpt and /home/u/maps.
	CWDocumentPrintToFileInput pdf = new CWDocumentPrintToFileInput { TipoDocumento = args[1], Serie = args[2], NumeroDocumento = int.Parse(args[3]), Ano = int.Parse(args[4]), NomeModelo = Path.GetFileName(args[5]), PercursoModelo = Path.GetDirectoryName(Path.GetFullPath(args[5])), NomeFicheiroDestino = args[6], Utilizador = Environment.UserName, NumeroVias = 1 };
	Ligacao(pdf.Connection);
	result = new ComWrapperCrystal2013().DocumentoPrintPdf(pdf);
}
else
{
	CWDocumentPrintToPrinterInput printer = new CWDocumentPrintToPrinterInput { TipoDocumento = args[1], Serie = args[2], NumeroDocumento = int.Parse(args[3]), Ano = int.Parse(args[4]), NomeModelo = Path.GetFileName(args[5]), PercursoModelo = Path.GetDirectoryName(Path.GetFullPath(args[5])), NomeImpressora = args[6], Utilizador = Environment.UserName, NumeroVias = int.Parse(args[7]) };
	Ligacao(printer.Connection);
	result = new ComWrapperCrystal2013().DocumentoPrintPrinter(printer);
}
Console.WriteLine(result.Tipo + " " + result.Mensagem);
return result.Tipo == CwResult.EnumResultType.success ? 0 : 1;

static void Ligacao(CwSqlConnection ligacao)
{
	ligacao.Servidor = "localhost";
	ligacao.BaseDados = "isikernel";
	ligacao.Utilizador = "isi";
	ligacao.Password = "isi";
}
