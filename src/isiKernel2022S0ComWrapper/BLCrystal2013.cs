/*
 * Renders one stored document through a Crystal report, either to a PDF file or to a printer, and
 * returns the outcome as a CwResult. Both methods first point the static HelpDb connection at the
 * caller's database. They then find the document by type, series, number and year. Before running
 * the report, they write a row to the impressa table carrying the user, the document, the via
 * number and four characters of HASHSIGN. Any exception becomes an error result and is never
 * rethrown.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace isiKernel2022S0ComWrapper
{

	/// <summary>
	/// Holds no fields. The only state it touches is HelpDb's static connection settings, which
	/// every call overwrites before its first query.
	/// </summary>
	public class BLCrystal2013
	{

		#region Construction Destruction

		public BLCrystal2013()
		{
		}

		#endregion
		#region New Methods

		/// <summary>
		/// Doubles every single quote so the value can sit between quotes in a SQL filter, for
		/// example Serie A'B becomes 'A''B'. A null value stays null, and concatenating it yields
		/// an empty literal ''.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Writes one PDF of the document to NomeFicheiroDestino. The result starts as success and
		/// is then replaced by the not-found error, by the report's own result or by a caught
		/// exception.
		/// </summary>
		public CwResult DocumentoPrintPdf(CWDocumentPrintToFileInput inp)
		{
			CwResult result = new CwResult(CwResult.EnumResultType.success);
			try
			{

				//------------------------------------------------------------------------------
				// Configurar ligação à base de dados
				//------------------------------------------------------------------------------
				isiKernel2022S.HelpDb.DbServer = inp.Connection.Servidor;
				isiKernel2022S.HelpDb.DbDataBase = inp.Connection.BaseDados;
				isiKernel2022S.HelpDb.DbUserId = inp.Connection.Utilizador;
				isiKernel2022S.HelpDb.DbPassword = inp.Connection.Password;

				//------------------------------------------------------------------------------
				// Ler Documento
				//------------------------------------------------------------------------------
				System.Data.DataTable tbDocumento;
				// Type and series are quoted and escaped, while number and year are ints appended
				// as digits, for example NNUMDOC=12.
				tbDocumento = isiKernel2022S.HelpDb.DocGcCabGenericGet("TPDOC='" + SqlText(inp.TipoDocumento) + "' AND SERIE ='" + SqlText(inp.Serie) + "' AND NNUMDOC=" + inp.NumeroDocumento + " AND ANO=" + inp.Ano + " ");
				// When no document matches, the method returns an error naming
				// type-series-number-year, and neither the impressa row nor the report is
				// produced.
				if (tbDocumento.Rows.Count == 0)
				{
					result.Tipo = CwResult.EnumResultType.error;
					result.Mensagem = "DocumentoPrintPdf:: Erro " + string.Format("Documento {0}-{1}-{2}-{3} Não existe.", inp.TipoDocumento, inp.Serie, inp.NumeroDocumento, inp.Ano);
					return result;
				}

				System.Data.DataRow linhaDocumento;
				// Only the first matching row is used, even if the filter returns more.
				linhaDocumento = tbDocumento.Rows[0];

				// ------------------------------------------------------------------------------
				// Configurar Modelo
				// ------------------------------------------------------------------------------
				String iHash;
				iHash = Conversions.ToString(isiKernel2022S.HelpDb.NotNull( linhaDocumento["HASHSIGN"],""));
				// Keeps the characters at 1-based positions 1, 11, 21 and 31, then appends a
				// space. For ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefgh this gives "AKUe ". Positions past
				// the end add nothing, so an empty hash gives " ".
				iHash = Strings.Mid(iHash, 1, 1) + Strings.Mid(iHash, 11, 1) + Strings.Mid(iHash, 21, 1) + Strings.Mid(iHash, 31, 1) + " ";
				// Removes every impressa row of this user before the new key is computed, so each
				// user has at most the row inserted below.
				isiKernel2022S.HelpDb.ImpressaGenericDel("UTILIZ='" + SqlText(inp.Utilizador) + "' ");
				int iChave;
				iChave = 1;
				System.Data.DataTable tbImpressa;
				tbImpressa = isiKernel2022S.HelpDb.ImpressaGenericGet("", "CHAVE");
				if (tbImpressa.Rows.Count > 0)
				{
					System.Data.DataRow drTMP;
					drTMP = tbImpressa.Rows[tbImpressa.Rows.Count - 1];
					// The new key is the CHAVE of the last row returned plus one. For example, a
					// last CHAVE of 41 gives 42, and an empty table leaves the key at 1.
					iChave = Conversions.ToInteger(Operators.AddObject(isiKernel2022S.HelpDb.NotNull(drTMP["CHAVE"],0), 1));
				}
				// The PDF path stores NumeroVias as the via. The row is not deleted afterwards; it
				// is only removed by this user's next delete.
				isiKernel2022S.HelpDb.ImpressaGenericInsert(iChave, inp.Utilizador, inp.TipoDocumento, inp.Ano, inp.Serie, inp.NumeroDocumento, inp.NumeroVias, iHash);

				// ------------------------------------------------------------------------------
				// Gerar Mapa
				// ------------------------------------------------------------------------------
				isiKernel2022S.Crystal2013 obCrystal = new isiKernel2022S.Crystal2013();
				obCrystal.Destino = isiKernel2022S.Crystal2013.EnumDestino.Pdf;
				obCrystal.MapaNome = inp.NomeModelo;
				// Ensures the folder ends with a backslash, for example C:\Mapas becomes
				// C:\Mapas\. An empty path becomes a lone backslash.
				obCrystal.MapaPercurso = Strings.Right(inp.PercursoModelo, 1) == @"\" ? inp.PercursoModelo : inp.PercursoModelo + @"\";

				obCrystal.FicheiroDestino = inp.NomeFicheiroDestino;
				obCrystal.SqlBaseDados = inp.Connection.BaseDados;
				obCrystal.SqlPassword = inp.Connection.Password;
				obCrystal.SqlServidor = inp.Connection.Servidor;
				obCrystal.SqlUser = inp.Connection.Utilizador;
				System.Data.DataTable tbParametros;
				tbParametros = obCrystal.Parametros;
				System.Data.DataRow drLinha;
				// Each parameter is a new row of the report's own Parametros table, with the name
				// in Parametro and the value in vTexto (or in vNumero for INF_LIC). The table is
				// assigned back before ExecutaMapa runs.
				drLinha = tbParametros.NewRow();
				drLinha["Parametro"] = "INF_ORDENA";
				drLinha["vTexto"] = "-1";
				tbParametros.Rows.Add(drLinha);
				drLinha = tbParametros.NewRow();
				drLinha["Parametro"] = "INF_UTILIZADOR";
				drLinha["vTexto"] = inp.Utilizador;
				tbParametros.Rows.Add(drLinha);
				drLinha = tbParametros.NewRow();
				drLinha["Parametro"] = "INF_LIC";
				drLinha["vNumero"] = -1;
				tbParametros.Rows.Add(drLinha);
				drLinha = tbParametros.NewRow();
				drLinha["Parametro"] = "INF_CERTIFICATE";
				drLinha["vTexto"] = " - Processado por programa certificado nº 2527/AT - Sage";
				tbParametros.Rows.Add(drLinha);
				obCrystal.Parametros = tbParametros;
				isiKernel2022S.Result r;
				r = obCrystal.ExecutaMapa();
				// The report's type and message become the method's result unchanged.
				result.Tipo = r.Tipo;
				result.Mensagem = r.Mensagem;
			}
			catch (Exception ex)
			{
				result.Tipo = CwResult.EnumResultType.error;
				result.Mensagem = "Documentos::DocumentoPrintPdf Erro " + ex.Message;
				// The inner exception's message, when present, is added on a second line.
				if (ex.InnerException != null)
					result.Mensagem += "\r\n" + ex.InnerException.Message;
			}
			return result;
		}

		/// <summary>
		/// Prints the document NumeroVias times, one copy per run. Each run writes its own impressa
		/// row with the via number, then deletes it.
		/// </summary>
		public CwResult DocumentoPrintPrinter(CWDocumentPrintToPrinterInput inp)
		{
			CwResult result = new CwResult(CwResult.EnumResultType.success);
			int iCopia = 1;
			try
			{

				//------------------------------------------------------------------------------
				// Configurar ligação à base de dados
				//------------------------------------------------------------------------------
				isiKernel2022S.HelpDb.DbServer = inp.Connection.Servidor;
				isiKernel2022S.HelpDb.DbDataBase = inp.Connection.BaseDados;
				isiKernel2022S.HelpDb.DbUserId = inp.Connection.Utilizador;
				isiKernel2022S.HelpDb.DbPassword = inp.Connection.Password;

				//------------------------------------------------------------------------------
				// Ler Documento
				//------------------------------------------------------------------------------
				System.Data.DataTable tbDocumento;
				tbDocumento = isiKernel2022S.HelpDb.DocGcCabGenericGet("TPDOC='" + SqlText(inp.TipoDocumento) + "' AND SERIE ='" + SqlText(inp.Serie) + "' AND NNUMDOC=" + inp.NumeroDocumento + " AND ANO=" + inp.Ano + " ");
				if (tbDocumento.Rows.Count == 0)
				{
					result.Tipo = CwResult.EnumResultType.error;
					result.Mensagem = "DocumentoPrintPrinter:: Erro " + string.Format("Documento {0}-{1}-{2}-{3} Não existe.", inp.TipoDocumento, inp.Serie, inp.NumeroDocumento, inp.Ano);
					return result;
				}

				// With NumeroVias zero or negative, the loop never runs and the method returns
				// success without printing. Otherwise the result is that of the last run made.
				for (iCopia = 1; iCopia <= inp.NumeroVias; iCopia++)
				{
					System.Data.DataRow linhaDocumento;
					linhaDocumento = tbDocumento.Rows[0];

					// ------------------------------------------------------------------------------
					// Configurar Modelo
					// ------------------------------------------------------------------------------
					String iHash;
					iHash = Conversions.ToString(isiKernel2022S.HelpDb.NotNull(linhaDocumento["HASHSIGN"],""));
					iHash = Strings.Mid(iHash, 1, 1) + Strings.Mid(iHash, 11, 1) + Strings.Mid(iHash, 21, 1) + Strings.Mid(iHash, 31, 1) + " ";
					// Repeated on every via, so a row left by an earlier failed call for this user
					// does not survive.
					isiKernel2022S.HelpDb.ImpressaGenericDel("UTILIZ='" + SqlText(inp.Utilizador) + "' ");
					int iChave;
					iChave = 1;
					System.Data.DataTable tbImpressa;
					tbImpressa = isiKernel2022S.HelpDb.ImpressaGenericGet("", "CHAVE");
					if (tbImpressa.Rows.Count > 0)
					{
						System.Data.DataRow drTMP;
						drTMP = tbImpressa.Rows[tbImpressa.Rows.Count - 1];
						iChave = Conversions.ToInteger(Operators.AddObject(isiKernel2022S.HelpDb.NotNull(drTMP["CHAVE"],0), 1));
					}
					// Passes the current via number (1, 2, …) instead of the total, so each
					// printed copy can tell which via it is.
					isiKernel2022S.HelpDb.ImpressaGenericInsert(iChave, inp.Utilizador, inp.TipoDocumento, inp.Ano, inp.Serie, inp.NumeroDocumento, iCopia, iHash);

					// ------------------------------------------------------------------------------
					// Gerar Mapa
					// ------------------------------------------------------------------------------
					isiKernel2022S.Crystal2013 obCrystal = new isiKernel2022S.Crystal2013();
					obCrystal.Destino = isiKernel2022S.Crystal2013.EnumDestino.Impressora;
					obCrystal.MapaNome = inp.NomeModelo;
					obCrystal.MapaPercurso = Strings.Right(inp.PercursoModelo, 1) == @"\" ? inp.PercursoModelo : inp.PercursoModelo + @"\";
					obCrystal.PrinterName = inp.NomeImpressora;
					// Always one copy per run; the number of copies comes from the loop.
					obCrystal.NumeroCopias = 1;
					obCrystal.SqlBaseDados = inp.Connection.BaseDados;
					obCrystal.SqlPassword = inp.Connection.Password;
					obCrystal.SqlServidor = inp.Connection.Servidor;
					obCrystal.SqlUser = inp.Connection.Utilizador;
					System.Data.DataTable tbParametros;
					tbParametros = obCrystal.Parametros;
					System.Data.DataRow drLinha;
					drLinha = tbParametros.NewRow();
					drLinha["Parametro"] = "INF_ORDENA";
					drLinha["vTexto"] = "-1";
					tbParametros.Rows.Add(drLinha);
					drLinha = tbParametros.NewRow();
					drLinha["Parametro"] = "INF_UTILIZADOR";
					drLinha["vTexto"] = inp.Utilizador;
					tbParametros.Rows.Add(drLinha);
					drLinha = tbParametros.NewRow();
					drLinha["Parametro"] = "INF_LIC";
					drLinha["vNumero"] = -1;
					tbParametros.Rows.Add(drLinha);
					drLinha = tbParametros.NewRow();
					drLinha["Parametro"] = "INF_CERTIFICATE";
					drLinha["vTexto"] = " - Processado por programa certificado nº 2527/AT - Sage";
					tbParametros.Rows.Add(drLinha);
					obCrystal.Parametros = tbParametros;
					isiKernel2022S.Result r;
					r = obCrystal.ExecutaMapa();
					// Deletes this run's row by its key right after the report, whether or not the
					// report succeeded.
					isiKernel2022S.HelpDb.ImpressaGenericDel("CHAVE=" + iChave);
					result.Tipo = r.Tipo;
					result.Mensagem = r.Mensagem;
					// The first failed via stops the remaining ones, and its message is returned.
					if (result.Tipo != CwResult.EnumResultType.success)
						break;
				}

			}
			catch (Exception ex)
			{
				result.Tipo = CwResult.EnumResultType.error;
				result.Mensagem = "Documentos::DocumentoPrintPrinter Erro " + ex.Message ;
				if (ex.InnerException != null)
					result.Mensagem += "\r\n" + ex.InnerException.Message;
			}
			return result;

		}


		#endregion

	}

}
