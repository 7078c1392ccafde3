/*
 * Holds the database server, database name, login and password that COM clients send with each
 * print request.
 */
using System.Runtime.InteropServices;

namespace isiKernel2022S0ComWrapper
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class CwSqlConnection
	{

		#region Public Properties

		public string Servidor;
		public string BaseDados;
		public string Utilizador;
		public string Password;

		#endregion

	}
}
