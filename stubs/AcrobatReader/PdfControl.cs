// Stand-in for Acrobat Reader's PDF control, which this machine lacks; its renderer is not rebuilt.
// Each call writes one line naming it and its arguments, and LoadFile answers whether the file
// exists. Register hands its creator to the stand-in ole32 (ole32.c), so that new Pdf() creates it.
namespace AcrobatReader
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Runtime.InteropServices;
	using PdfLib;

	public class PdfControl : _DPdf
	{
		delegate IntPtr Creator();

		// Kept here, so that the delegate that ole32 calls back is not collected.
		static Creator zCreator;

		[DllImport("ole32")]
		static extern void RegisterPdfCreator(Creator creator);

		// Each control that new Pdf() creates from now on writes to zWriter, or to Console.Out.
		public static void Register(TextWriter zWriter = null)
		{
			zCreator = () => Marshal.GetIUnknownForObject(new PdfControl(zWriter ?? Console.Out));
			RegisterPdfCreator(zCreator);
		}

		private readonly TextWriter zWriter;

		private PdfControl(TextWriter zWriter)
		{
			this.zWriter = zWriter;
		}

		private void Log(string zCall, params object[] args)
		{
			zWriter.WriteLine("{0}({1})", zCall, string.Join(", ",
				Array.ConvertAll(args, arg => Convert.ToString(arg, CultureInfo.InvariantCulture))));
		}

		public bool LoadFile(string fileName) { Log("LoadFile", fileName); return File.Exists(fileName); }
		public void setShowToolbar(bool On) { Log("setShowToolbar", On); }
		public void gotoFirstPage() { Log("gotoFirstPage"); }
		public void gotoLastPage() { Log("gotoLastPage"); }
		public void gotoNextPage() { Log("gotoNextPage"); }
		public void gotoPreviousPage() { Log("gotoPreviousPage"); }
		public void setCurrentPage(int n) { Log("setCurrentPage", n); }
		public void goForwardStack() { Log("goForwardStack"); }
		public void goBackwardStack() { Log("goBackwardStack"); }
		public void setPageMode(string pageMode) { Log("setPageMode", pageMode); }
		public void setLayoutMode(string layoutMode) { Log("setLayoutMode", layoutMode); }
		public void setNamedDest(string namedDest) { Log("setNamedDest", namedDest); }
		public void Print() { Log("Print"); }
		public void printWithDialog() { Log("printWithDialog"); }
		public void setZoom(float percent) { Log("setZoom", percent); }
		public void setZoomScroll(float percent, float left, float top) { Log("setZoomScroll", percent, left, top); }
		public void setView(string viewMode) { Log("setView", viewMode); }
		public void setViewScroll(string viewMode, float offset) { Log("setViewScroll", viewMode, offset); }
		public void setViewRect(float left, float top, float width, float height) { Log("setViewRect", left, top, width, height); }
		public void printPages(int from, int to) { Log("printPages", from, to); }
		public void printPagesFit(int from, int to, bool shrinkToFit) { Log("printPagesFit", from, to, shrinkToFit); }
		public void printAll() { Log("printAll"); }
		public void printAllFit(bool shrinkToFit) { Log("printAllFit", shrinkToFit); }
		public void setShowScrollbars(bool On) { Log("setShowScrollbars", On); }
		public void AboutBox() { Log("AboutBox"); }
	}
}
