/*
 * Exposes PDF and printer output of documents to COM clients. Each call creates a new
 * BLCrystal2013, passes the input through and returns its CwResult unchanged. No state is kept
 * between calls.
 */
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;

namespace isiKernel2022S0ComWrapper
{

	/// <summary>
	/// Class to expose the public methods of ComWrapperCrystal2013
	///	as a COM Class.
	/// </summary>
	[GuidAttribute(ComWrapperCrystal2013.ClassId)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComClass(ComWrapperCrystal2013.ClassId, ComWrapperCrystal2013.InterfaceId, ComWrapperCrystal2013.EventsId)]
	public class ComWrapperCrystal2013 : ComWrapperCrystal2013._ComWrapperCrystal2013
	{

		#region COM GUIDs
		// These  GUIDs provide the COM identity for this class 
		// and its COM interfaces. If you change them, existing 
		// clients will no longer be able to access the class.

		public const string ClassId = "e0f11a8c-6001-48a1-9716-c7af4f0f7dec";
		public const string InterfaceId = "8a31b65a-f954-4c45-9b24-906bfeda23bd";
		public const string EventsId = "27ea37a4-dc6d-40f4-9777-7f5ac7cd3663";
		#endregion

		#region Construction Destruction
		/// <summary>
		/// A creatable COM class must have a Public Sub New() 
		/// with no parameters, otherwise, the class will not be 
		/// registered in the COM registry and cannot be created 
		/// via CreateObject.
		/// </summary>
		public ComWrapperCrystal2013()
		{
		}
		#endregion

		#region Explicit Members

		public CwResult DocumentoPrintPdf(CWDocumentPrintToFileInput pInput)
		{

			//*** Initialize Return Variables
			CwResult cwResult = new CwResult();
			// The CwResult created above is discarded and replaced by the one returned here.
			BLCrystal2013 BlMap = new BLCrystal2013();
			cwResult = BlMap.DocumentoPrintPdf(pInput);
			//*** Fim
			return cwResult;
		}

		public CwResult DocumentoPrintPrinter(CWDocumentPrintToPrinterInput pInput)
		{

			//*** Initialize Return Variables
			CwResult cwResult = new CwResult();
			BLCrystal2013 BlMap = new BLCrystal2013();
			cwResult = BlMap.DocumentoPrintPrinter(pInput);
			//*** Fim
			return cwResult;
		}

		/// <summary>
		/// Because the class uses ClassInterfaceType.None, this interface is its only COM surface.
		/// The DispIds 1 and 2 are the ids late-bound callers bind to, so changing them or adding
		/// members out of order affects those callers.
		/// </summary>
		[GuidAttribute(ComWrapperCrystal2013.InterfaceId)]
		[ComVisible(true)]
		public interface _ComWrapperCrystal2013
		{
			[DispId(1)]
			CwResult DocumentoPrintPdf(CWDocumentPrintToFileInput pInput);
			[DispId(2)]
			CwResult DocumentoPrintPrinter(CWDocumentPrintToPrinterInput pInput);
		}

		#endregion

	}

}
