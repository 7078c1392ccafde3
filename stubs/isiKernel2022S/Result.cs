// Stand-in for the result type of the ERP's kernel isiKernel2022S, which no registry serves.
namespace isiKernel2022S
{
	public class Result
	{

		#region Enumerations

		public enum EnumResultType
		{
			success,
			error
		}

		#endregion

		#region Public Properties

		public EnumResultType Tipo { get; set; }
		public string Mensagem { get; set; }

		#endregion

	}
}
