// Stand-in for the game's server at game.example:8080, not rebuilt; the HTTP proxy points the code's URLs at it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading;
using LitJson;

public static class GameServer
{
	// Each code's good is given once.
	static Dictionary<string, string> codes = new () { { "GOLD100", "101" }, { "GUN7", "102" } };

	public static void Start (int port)
	{
		HttpListener listener = new HttpListener ();
		listener.Prefixes.Add ("http://+:" + port + "/games3/");
		listener.Start ();
		HttpClient.DefaultProxy = new WebProxy ("http://127.0.0.1:" + port);
		new Thread (() => {
			while (true) {
				HttpListenerContext context = listener.GetContext ();
				JsonData request = JsonMapper.ToObject (new StreamReader (context.Request.InputStream).ReadToEnd ());
				using (StreamWriter writer = new StreamWriter (context.Response.OutputStream))
					writer.Write (Answer (context.Request.QueryString ["func"], request).ToJson ());
			}
		}) { IsBackground = true }.Start ();
	}

	static JsonData Answer (string func, JsonData request)
	{
		JsonData answer = new JsonData ();
		JsonData data = new JsonData ();
		string devn = func == "loginByDevNo" ? request ["devn"].ToString () : "";
		if (devn != "") {
			data ["sesn"] = Guid.NewGuid ().ToString ("N");
			data ["id"] = "p-" + devn;
			data ["name"] = request ["name"];
			data ["himg"] = request ["himg"];
			data ["data"] = request ["data"]?.ToString () == "true";
		} else if (func == "exchangeGood_NS" && codes.Remove (request ["code"].ToString (), out string good)) {
			data ["good_id"] = good;
		} else {
			data = null;
		}
		answer ["rc"] = data == null ? 1 : 0;
		answer ["msg"] = data == null ? "refused" : "ok";
		answer ["data"] = data;
		return answer;
	}
}
