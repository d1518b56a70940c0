// Stand-in for the game's servers: the config (c.php) and the hints (h.php), encrypted with the
// game's own Crypt, and the install and stage pings (i.php, stage.php). Each request is printed.
// It listens on 127.0.0.1 at the port given as the first argument.

using System;
using System.IO;
using System.Net;
using System.Text;

public static class GameServer
{
	public static void Main (string[] args)
	{
		string prefix = "http://127.0.0.1:" + args [0] + "/";
		HttpListener listener = new HttpListener ();
		listener.Prefixes.Add (prefix);
		listener.Start ();
		Say ("listening on " + prefix);
		while (true) {
			HttpListenerContext c = listener.GetContext ();
			try {
				Answer (c);
			} catch (Exception e) {
				Say (e.Message);
			}
		}
	}

	static void Answer (HttpListenerContext c)
	{
		string path = c.Request.Url.AbsolutePath;
		string body = null;
		Say (path + " " + Uri.UnescapeDataString (c.Request.Url.Query.TrimStart ('?')));
		if (path == "/app/c.php") {
			body = Crypt.Encrypt (Read ("config.xml"));
		} else if (path == "/koshiro/h.php") {
			body = Crypt.Encrypt (Read ("hints.xml"));
		} else if (path == "/escape/i.php" || path == "/escape/stage.php") {
			body = "";
		}
		if (body == null) {
			c.Response.StatusCode = 404;
			c.Response.Close ();
			return;
		}
		byte[] bytes = Encoding.UTF8.GetBytes (body);
		c.Response.ContentType = "text/plain; charset=utf-8";
		c.Response.ContentLength64 = bytes.Length;
		c.Response.OutputStream.Write (bytes, 0, bytes.Length);
		c.Response.Close ();
	}

	// The XML files sit next to the program and are read on every request.
	static string Read (string name)
	{
		return File.ReadAllText (Path.Combine (AppDomain.CurrentDomain.BaseDirectory, name), Encoding.UTF8);
	}

	static void Say (string line)
	{
		Console.WriteLine (line);
		Console.Out.Flush ();
	}
}
