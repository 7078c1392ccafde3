/*
 * Bundles a message and a server description, creating both in the constructor so COM callers can
 * fill their properties directly.
 */
using System.Runtime.InteropServices;

namespace isiKernel2022S0ComWrapper
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class CWSendMailInput
	{

		#region Public Properties

		public CWMensagemMailInput Mensagem { get; set; }
		public CWServidorSmtpInput Servidor { get; set; }

		#endregion

		#region Construction Destruction

		public CWSendMailInput()
		{

			Mensagem = new CWMensagemMailInput();
			Servidor = new CWServidorSmtpInput();

		}

		#endregion

	}
}
