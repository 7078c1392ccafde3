/*
 * Makes the kernel's Result visible to COM as an AutoDual class, with a constructor that presets
 * Tipo.
 */
using System.Runtime.InteropServices;

namespace isiKernel2022S0ComWrapper
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class CwResult : isiKernel2022S.Result
	{

		#region Construction

		public CwResult()
		{
		}

		public CwResult(EnumResultType tipo)
		{

			Tipo = tipo;

		}

		#endregion

	}
}
