// Stand-in for the WebView2.DevTools.Dom package (not served): the dialog uses nothing of it.
namespace WebView2.DevTools.Dom
{
}
