/*
 * Carries one printer request to the COM wrapper: the document's key, the design's name and
 * folder, the printer, the user, the copy count and the database settings.
 */
using System.Runtime.InteropServices;

namespace isiKernel2022S0ComWrapper
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class CWDocumentPrintToPrinterInput
	{

		#region Public Properties

		public string TipoDocumento;
		public string Serie;
		public int Ano;
		public int NumeroDocumento;
		public string NomeModelo;
		public string PercursoModelo;
		public string NomeImpressora;
		public string Utilizador;
		public int NumeroVias;
		public CwSqlConnection Connection;

		#endregion

		#region Construction

		public CWDocumentPrintToPrinterInput()
		{

			// Created here so callers can fill Connection's fields at once.
			Connection = new CwSqlConnection();

		}

		#endregion

	}
}
