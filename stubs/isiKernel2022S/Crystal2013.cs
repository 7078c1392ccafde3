// Plain stand-in for the Crystal Reports 2013 renderer of the ERP's kernel isiKernel2022S, and for the printer:
// it loads no design, reads the map's data (the IMPRESSA rows of the INF_UTILIZADOR parameter) and renders them as text,
// written to FicheiroDestino (Pdf) or to standard output (Impressora).
using System;
using System.Data;
using System.IO;
using System.Text;

namespace isiKernel2022S
{
	public class Crystal2013
	{

		#region Enumerations

		public enum EnumDestino
		{
			Impressora,
			Pdf
		}

		#endregion

		#region Public Properties

		public EnumDestino Destino { get; set; }
		public string MapaNome { get; set; }
		public string MapaPercurso { get; set; }
		public string FicheiroDestino { get; set; }
		public string PrinterName { get; set; }
		public int NumeroCopias { get; set; }
		public string SqlServidor { get; set; }
		public string SqlBaseDados { get; set; }
		public string SqlUser { get; set; }
		public string SqlPassword { get; set; }
		public DataTable Parametros { get; set; }

		#endregion

		#region Construction

		public Crystal2013()
		{

			Parametros = new DataTable();
			Parametros.Columns.Add("Parametro", typeof(string));
			Parametros.Columns.Add("vTexto", typeof(string));
			Parametros.Columns.Add("vNumero", typeof(double));

		}

		#endregion

		#region Public Methods

		public Result ExecutaMapa()
		{
			Result result = new Result();
			try
			{
				string mapa = (MapaPercurso + MapaNome).Replace('\\', Path.DirectorySeparatorChar);
				if (!File.Exists(mapa))
				{
					result.Tipo = Result.EnumResultType.error;
					result.Mensagem = "Crystal2013::ExecutaMapa Erro ao carregar o mapa " + mapa;
					return result;
				}

				StringBuilder texto = new StringBuilder(MapaNome + Environment.NewLine);
				string utilizador = "";
				foreach (DataRow parametro in Parametros.Rows)
				{
					texto.AppendLine(parametro["Parametro"] + "=" + HelpDb.NotNull(parametro["vTexto"], parametro["vNumero"]));
					if (Convert.ToString(parametro["Parametro"]) == "INF_UTILIZADOR")
						utilizador = Convert.ToString(parametro["vTexto"]);
				}

				HelpDb.DbServer = SqlServidor;
				HelpDb.DbDataBase = SqlBaseDados;
				HelpDb.DbUserId = SqlUser;
				HelpDb.DbPassword = SqlPassword;
				foreach (DataRow linha in HelpDb.ImpressaGenericGet("UTILIZ='" + utilizador.Replace("'", "''") + "'", "CHAVE").Rows)
					texto.AppendLine(string.Format("{0} {1} {2}/{3} via {4} {5}", linha["TPDOC"], linha["SERIE"], linha["NNUMDOC"], linha["ANO"], linha["VIAS"], linha["HASH"]));

				if (Destino == EnumDestino.Pdf)
					File.WriteAllText(FicheiroDestino, texto.ToString());
				else
					Console.Write("Impressora " + PrinterName + ": " + NumeroCopias + " cópia(s)" + Environment.NewLine + texto);
			}
			catch (Exception ex)
			{
				result.Tipo = Result.EnumResultType.error;
				result.Mensagem = "Crystal2013::ExecutaMapa Erro " + ex.Message;
			}
			return result;
		}

		#endregion

	}
}
