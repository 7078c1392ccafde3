// Stand-in for the SMTP server settings of the ERP's kernel isiKernel2022S, which no registry serves.
namespace isiKernel2022S
{
	public class ServidorSmtp
	{

		#region Public Properties

		public string Nome { get; set; }
		public string Utilizador { get; set; }
		public string Password { get; set; }
		public bool EnableSSL { get; set; }
		public int Port { get; set; }

		#endregion

	}
}
