/*
 * Exposes mail sending to COM clients: a caller fills a CWSendMailInput and calls SendMail, which
 * hands the input's message and server parts to BLSmtp and returns that result unchanged. COM sees
 * the class only through the nested _ComWrapperSmtp interface, because ClassInterfaceType.None
 * stops an automatic class interface from being generated.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace isiKernel2022S0ComWrapper
{

	/// <summary>
	/// Class to expose the public methods of ComWrapperSmtp
	///	as a COM Class.
	/// </summary>
	[GuidAttribute(ComWrapperSmtp.ClassId)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComClass(ComWrapperSmtp.ClassId, ComWrapperSmtp.InterfaceId, ComWrapperSmtp.EventsId)]
	public class ComWrapperSmtp : ComWrapperSmtp._ComWrapperSmtp
	{

		#region COM GUIDs
		// These  GUIDs provide the COM identity for this class 
		// and its COM interfaces. If you change them, existing 
		// clients will no longer be able to access the class.

		public const string ClassId = "d738cf83-793d-4ad0-a3e1-c582ed00166d";
		public const string InterfaceId = "102e36eb-57f2-444c-ae0a-8039743e9745";
		public const string EventsId = "d8981b12-f1cf-43ae-8f85-409d03b6e68b";
		#endregion

		#region Construction Destruction
		/// <summary>
		/// A creatable COM class must have a Public Sub New() 
		/// with no parameters, otherwise, the class will not be 
		/// registered in the COM registry and cannot be created 
		/// via CreateObject.
		/// </summary>
		public ComWrapperSmtp()
		{
		}
		#endregion

		#region Explicit Members

		public CwResult SendMail(CWSendMailInput pInput)
		{
			return new BLSmtp().SendMail(pInput.Mensagem, pInput.Servidor);
		}

		[GuidAttribute(ComWrapperSmtp.InterfaceId)]
		[ComVisible(true)]
		public interface _ComWrapperSmtp
		{
			/// <summary>
			/// Fixes the dispatch ID that IDispatch callers use for SendMail, so it stays the same
			/// when members are added or reordered.
			/// </summary>
			[DispId(1)]
			CwResult SendMail(CWSendMailInput pInput);
		}

		#endregion

	}

}
