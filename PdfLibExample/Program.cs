namespace PdfLibExample
{
	using System;
	using PdfLib;

	// Opens the PDF named on the command line in Acrobat Reader's control, then turns a page and zooms.
	public static class Program
	{
		public static void Main(string[] args)
		{
			// The host's part: here the stand-in control takes the real one's place.
			AcrobatReader.PdfControl.Register();

			Pdf pdf = new Pdf();
			bool loaded = pdf.LoadFile(args[0]);
			Console.WriteLine("loaded: {0}", loaded);
			if( loaded ){
				pdf.gotoNextPage();
				pdf.setZoom(150);
			}
		}
	}
}
