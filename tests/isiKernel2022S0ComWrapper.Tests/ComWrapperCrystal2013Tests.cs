/*
 * Runs the print wrapper against the local database: each test gets its own temporary folder
 * holding an empty Documento.rpt and deleted in Dispose. The tests fill a request, call
 * ComWrapperCrystal2013, and check the PDF file or the captured console text, plus how many
 * IMPRESSA rows remain for the test user.
 */
using System;
using System.IO;
using isiKernel2022S0ComWrapper;
using Xunit;

// Standard output and the IMPRESSA table are shared: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace isiKernel2022S0ComWrapper.Tests
{
	// Needs MariaDB loaded by stubs/mariadb.sh.
	public class ComWrapperCrystal2013Tests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so this initializer gives each test a fresh
		/// folder.
		/// </summary>
		private readonly string pasta = Directory.CreateTempSubdirectory().FullName;

		public ComWrapperCrystal2013Tests()
		{
			// The design file is empty but present under the name the requests use;
			// MapaInexistente points at another folder to get the missing-map error.
			File.WriteAllText(Path.Combine(pasta, "Documento.rpt"), "");
		}

		public void Dispose()
		{
			Directory.Delete(pasta, true);
		}

		private static void Ligacao(CwSqlConnection ligacao)
		{
			ligacao.Servidor = "localhost";
			ligacao.BaseDados = "isikernel";
			ligacao.Utilizador = "isi";
			ligacao.Password = "isi";
		}

		private static int LinhasImpressa(string utilizador)
		{
			// Counts a user's IMPRESSA rows; the empty orderBy adds no ORDER BY, and the name is
			// placed inside quotes, so it is only given the fixed test user names.
			return isiKernel2022S.HelpDb.ImpressaGenericGet("UTILIZ='" + utilizador + "'", "").Rows.Count;
		}

		private static CWDocumentPrintToPrinterInput Impressora(string pastaModelo)
		{
			// A printer request for FT A 2/2026 asking for two copies, made under its own user so
			// its rows are counted apart from the PDF test.
			CWDocumentPrintToPrinterInput inp = new CWDocumentPrintToPrinterInput { TipoDocumento = "FT", Serie = "A", Ano = 2026, NumeroDocumento = 2, NomeModelo = "Documento.rpt", PercursoModelo = pastaModelo, NomeImpressora = "P1", Utilizador = "teste_impressora", NumeroVias = 2 };
			Ligacao(inp.Connection);
			return inp;
		}

		private static string Imprime(CWDocumentPrintToPrinterInput inp, out CwResult result)
		{
			// Console.Out is swapped for a StringWriter to capture the printer text and restored
			// in finally even if the call throws; this shared console is why parallel runs are
			// disabled.
			TextWriter consola = Console.Out;
			StringWriter saida = new StringWriter();
			Console.SetOut(saida);
			try
			{
				result = new ComWrapperCrystal2013().DocumentoPrintPrinter(inp);
			}
			finally
			{
				Console.SetOut(consola);
			}
			return saida.ToString();
		}

		[Fact]
		public void DocumentoPrintPdf_EscreveOFicheiroEGuardaAImpressa()
		{
			CWDocumentPrintToFileInput inp = new CWDocumentPrintToFileInput { TipoDocumento = "FT", Serie = "A", Ano = 2026, NumeroDocumento = 1, NomeModelo = "Documento.rpt", PercursoModelo = pasta, NomeFicheiroDestino = Path.Combine(pasta, "ft1.pdf"), Utilizador = "teste_pdf", NumeroVias = 3 };
			Ligacao(inp.Connection);

			CwResult result = new ComWrapperCrystal2013().DocumentoPrintPdf(inp);

			Assert.Equal(CwResult.EnumResultType.success, result.Tipo);
			string texto = File.ReadAllText(inp.NomeFicheiroDestino);
			Assert.Contains("INF_UTILIZADOR=teste_pdf", texto);
			// One line per IMPRESSA row in the form type series number/year via copies hash, here
			// 1/2026 with the three copies requested.
			Assert.Contains("FT A 1/2026 via 3 ABCD", texto);
			// After a PDF exactly one IMPRESSA row is left for the user.
			Assert.Equal(1, LinhasImpressa("teste_pdf"));
		}

		[Fact]
		public void DocumentoPrintPrinter_ImprimeCadaViaENaoDeixaImpressa()
		{
			string saida = Imprime(Impressora(pasta), out CwResult result);

			Assert.Equal(CwResult.EnumResultType.success, result.Tipo);
			Assert.Contains("Impressora P1: 1 cópia(s)", saida);
			Assert.Contains("FT A 2/2026 via 1 EFGH", saida);
			Assert.Contains("FT A 2/2026 via 2 EFGH", saida);
			Assert.Equal(0, LinhasImpressa("teste_impressora"));
		}

		[Fact]
		public void DocumentoInexistente_DevolveErro()
		{
			// Document 9 does not exist and no design is set, so the wrapper must fail before
			// rendering; its message names the document as type-series-number-year.
			CWDocumentPrintToFileInput inp = new CWDocumentPrintToFileInput { TipoDocumento = "FT", Serie = "A", Ano = 2026, NumeroDocumento = 9, Utilizador = "teste_pdf" };
			Ligacao(inp.Connection);

			CwResult result = new ComWrapperCrystal2013().DocumentoPrintPdf(inp);

			Assert.Equal(CwResult.EnumResultType.error, result.Tipo);
			Assert.Contains("Documento FT-A-9-2026 Não existe.", result.Mensagem);
		}

		[Fact]
		public void MapaInexistente_DevolveOErroDoMapaSemImprimir()
		{
			// The folder outra is never created, so the design is missing; the test checks that
			// nothing of the document was printed and that no rows were left.
			string saida = Imprime(Impressora(Path.Combine(pasta, "outra")), out CwResult result);

			Assert.Equal(CwResult.EnumResultType.error, result.Tipo);
			Assert.Contains("Erro ao carregar o mapa", result.Mensagem);
			Assert.DoesNotContain("EFGH", saida);
			Assert.Equal(0, LinhasImpressa("teste_impressora"));
		}
	}
}
