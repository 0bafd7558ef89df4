using System;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace Obsalin
{
	public class Browser : WebView2
	{
		private const int WM_PAINT = 0x000F;

		// With no WebView2 runtime (as under Mono) the window paints as a plain one.
		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_PAINT && CoreWebView2 == null)
			{
				using (var g = CreateGraphics())
					g.Clear(DefaultBackgroundColor);
				DefWndProc(ref m);
			}
			else
				base.WndProc(ref m);
		}

		/// <summary>
		/// blocks requests to these URL patterns once the CoreWebView2 is ready
		/// </summary>
		public async void InitFilterUrl(string[] urls, CoreWebView2WebResourceContext context)
		{
			try
			{
				await EnsureCoreWebView2Async();
			}
			catch (Exception)
			{
				return; // no WebView2 runtime here: the browser stays blank
			}
			foreach (var url in urls)
				CoreWebView2.AddWebResourceRequestedFilter(url, context);
			CoreWebView2.WebResourceRequested -= Block;
			CoreWebView2.WebResourceRequested += Block;
		}

		private void Block(object sender, CoreWebView2WebResourceRequestedEventArgs e) =>
			e.Response = CoreWebView2.Environment.CreateWebResourceResponse(null, 403, "Blocked", "");
	}
}
