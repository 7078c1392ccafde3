// Stand-in for the data layer of the ERP's kernel isiKernel2022S, which no registry serves:
// it reads and writes the tables DOCGCCAB and IMPRESSA for real on MariaDB through MySqlConnector.
using System;
using System.Data;
using MySqlConnector;

namespace isiKernel2022S
{
	public static class HelpDb
	{

		#region Public Properties

		public static string DbServer { get; set; }
		public static string DbDataBase { get; set; }
		public static string DbUserId { get; set; }
		public static string DbPassword { get; set; }

		#endregion

		#region Private Methods

		private static MySqlConnection Ligacao()
		{
			MySqlConnectionStringBuilder sb = new MySqlConnectionStringBuilder();
			sb.Server = DbServer;
			sb.Database = DbDataBase;
			sb.UserID = DbUserId;
			sb.Password = DbPassword;
			MySqlConnection con = new MySqlConnection(sb.ConnectionString);
			con.Open();
			return con;
		}

		private static DataTable Consulta(string sql)
		{
			DataTable tb = new DataTable();
			using (MySqlConnection con = Ligacao())
			using (MySqlDataAdapter da = new MySqlDataAdapter(sql, con))
				da.Fill(tb);
			return tb;
		}

		private static void Executa(string sql, params MySqlParameter[] parametros)
		{
			using (MySqlConnection con = Ligacao())
			using (MySqlCommand cmd = new MySqlCommand(sql, con))
			{
				cmd.Parameters.AddRange(parametros);
				cmd.ExecuteNonQuery();
			}
		}

		#endregion

		#region Public Methods

		public static DataTable DocGcCabGenericGet(string where)
		{
			return Consulta("SELECT * FROM DOCGCCAB WHERE " + where);
		}

		public static DataTable ImpressaGenericGet(string where, string orderBy)
		{
			string sql = "SELECT * FROM IMPRESSA";
			if (!string.IsNullOrEmpty(where))
				sql += " WHERE " + where;
			if (!string.IsNullOrEmpty(orderBy))
				sql += " ORDER BY " + orderBy;
			return Consulta(sql);
		}

		public static void ImpressaGenericDel(string where)
		{
			Executa("DELETE FROM IMPRESSA WHERE " + where);
		}

		public static void ImpressaGenericInsert(int chave, string utiliz, string tpdoc, int ano, string serie, int nnumdoc, int vias, string hash)
		{
			Executa("INSERT INTO IMPRESSA (CHAVE, UTILIZ, TPDOC, ANO, SERIE, NNUMDOC, VIAS, HASH) VALUES (@chave, @utiliz, @tpdoc, @ano, @serie, @nnumdoc, @vias, @hash)",
				new MySqlParameter("@chave", chave), new MySqlParameter("@utiliz", utiliz), new MySqlParameter("@tpdoc", tpdoc), new MySqlParameter("@ano", ano),
				new MySqlParameter("@serie", serie), new MySqlParameter("@nnumdoc", nnumdoc), new MySqlParameter("@vias", vias), new MySqlParameter("@hash", hash));
		}

		public static object NotNull(object value, object ifNull)
		{
			return value == null || value is DBNull ? ifNull : value;
		}

		#endregion

	}
}
