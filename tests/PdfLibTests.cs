namespace Tests
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Reflection;
	using System.Runtime.InteropServices;
	using AcrobatReader;
	using PdfLib;
	using Xunit;

	public class PdfLibTests
	{
		private readonly StringWriter zCalls = new StringWriter();
		private readonly Pdf pdf;

		public PdfLibTests()
		{
			// Runs before new Pdf(), so the control that Pdf creates writes to this test's zCalls.
			PdfControl.Register(zCalls);
			pdf = new Pdf();
		}

		private void AssertCalls(params string[] zExpected)
		{
			// The log ends with a newline, so RemoveEmptyEntries drops the empty last piece.
			Assert.Equal(zExpected, zCalls.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
		}

		private static string Describe(MethodInfo method)
		{
			// Yields text such as "5 System.Void setZoom(System.Single )"; with no MarshalAs on a
			// parameter, the text after its type is empty.
			return method.GetCustomAttribute<DispIdAttribute>().Value + " " + method.ReturnType + " " + method.Name + "("
				+ string.Join(", ", method.GetParameters().Select(p => p.ParameterType + " " + p.GetCustomAttribute<MarshalAsAttribute>()?.Value)) + ")";
		}

		[Fact]
		public void EveryExternMemberOfPdfClassMatchesTheDPdfMemberItImplements()
		{
			InterfaceMapping map = typeof(PdfClass).GetInterfaceMap(typeof(_DPdf));
			// Sorted by name because reflection does not fix an order; equality shows PdfClass has
			// no public member outside _DPdf.
			Assert.Equal(typeof(PdfClass).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).OrderBy(m => m.Name),
				map.TargetMethods.OrderBy(m => m.Name));
			Assert.Equal(map.InterfaceMethods.Select(Describe), map.TargetMethods.Select(Describe));
		}

		[Fact]
		public void LoadFileAnswersWhetherTheFileExists()
		{
			// GetTempFileName creates an empty file, so this path exists.
			string zFile = Path.GetTempFileName();
			Assert.True(pdf.LoadFile(zFile));
			Assert.False(pdf.LoadFile(zFile + ".missing"));
			AssertCalls("LoadFile(" + zFile + ")", "LoadFile(" + zFile + ".missing)");
		}

		[Fact]
		public void PageMovesArrive()
		{
			pdf.gotoFirstPage();
			pdf.gotoLastPage();
			pdf.gotoNextPage();
			pdf.gotoPreviousPage();
			pdf.setCurrentPage(7);
			pdf.goForwardStack();
			pdf.goBackwardStack();
			AssertCalls("gotoFirstPage()", "gotoLastPage()", "gotoNextPage()", "gotoPreviousPage()", "setCurrentPage(7)",
				"goForwardStack()", "goBackwardStack()");
		}

		[Fact]
		public void DisplaySettingsArrive()
		{
			pdf.setShowToolbar(true);
			pdf.setShowScrollbars(false);
			pdf.setPageMode("bookmarks");
			pdf.setLayoutMode("TwoColumnLeft");
			pdf.setNamedDest("chapter2");
			// Logged with invariant culture, so 125.5f prints as "125.5" and 150f as "150" below.
			pdf.setZoom(125.5f);
			pdf.setZoomScroll(150f, 10.25f, 20.5f);
			pdf.setView("FitH");
			pdf.setViewScroll("FitV", 3.5f);
			pdf.setViewRect(1.5f, 2.5f, 300f, 400.75f);
			AssertCalls("setShowToolbar(True)", "setShowScrollbars(False)", "setPageMode(bookmarks)", "setLayoutMode(TwoColumnLeft)",
				"setNamedDest(chapter2)", "setZoom(125.5)", "setZoomScroll(150, 10.25, 20.5)", "setView(FitH)",
				"setViewScroll(FitV, 3.5)", "setViewRect(1.5, 2.5, 300, 400.75)");
		}
	}
}
