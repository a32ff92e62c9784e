/*
 * Coroutines post JSON bodies to a game server and parse the reply into static fields that other
 * code reads. Each request clears earlier results, waits on a WWW request, then hands the reply
 * text to a parser. The parser builds an RMD through getRMD, copies its rc into ret, and on rc 0
 * stores session, player details or good_id. The caller's GameObject is then sent the named
 * message so it can read ret and the other statics.
 */
using UnityEngine;
using System.Collections;
using LitJson;
using System.Collections.Generic;
using System;
using Translate;

public class GameManagerInterface {
	public const string Server = "";
	public static string session = null;
	public static String good_id = null;
	public static ArrayList usersArray = new ArrayList ();
	public static ArrayList rankUsersArray = new ArrayList ();
	/// <summary>
	/// Holds the last reply code: -1 before a reply is parsed or when parsing fails, 0 on success,
	/// or else whatever rc the server sent.
	/// </summary>
	public static int ret = -1;
	public static RMD rmd = null;

	private void Reset ()
	{
		good_id = null;
		usersArray = new ArrayList ();
		rankUsersArray = new ArrayList ();
		ret = -1;
	}

	private void Reset2 ()
	{
		good_id = null;
		usersArray = new ArrayList ();
		rankUsersArray = new ArrayList ();
		ret = -1;
	}

	/*
	 * 设备号登录
	 */
	public IEnumerator loginByDevNo (int gid, String devn, int init, int himg, String name, GameObject go, String method)
	{
		Debug.Log ("devn:" + devn);
		// Clears earlier results so that a caller sees ret as -1 after a network error, because
		// ret is only written once a reply arrives.
		Reset2 ();
		Hashtable data = new Hashtable ();	
		data ["gid"] = string.Empty + gid;
		data ["devn"] = devn;
		data ["jdtm"] = "2014-10-20 10:30:30";
		data ["init"] = string.Empty + init;
		data ["himg"] = string.Empty + himg;
		data ["name"] = name;
		data ["data"] = U3dCallAndroid.permission;//是否授权得到的数据
		string str_params = JsonMapper.ToJson (data);
		byte[] post_data = System.Text.Encoding.UTF8.GetBytes (str_params);
		WWW www_instance = new WWW ("http://game.example:8080/games3/api?func=loginByDevNo", post_data);
		yield return www_instance;
		if (www_instance.error != null) {
			Debug.Log (www_instance.error);
		} else {
			//开始解析JSON
			loginByDevNoRet (www_instance.text); //返回
		}
		// Runs after a network error as well as after parsing, so the handler has to check ret.
		if (go != null && method != null) {
			go.SendMessage (method);
		}
	}

	private void loginByDevNoRet (String postRet)
	{
		try {
			rmd = getRMD (postRet);
			Debug.Log (rmd.rc);
			Debug.Log (rmd.msg);
			Debug.Log (rmd.data);
			ret = rmd.rc;
			if (rmd.rc == 0) {
				JsonData d = rmd.data;
				session = d ["sesn"].ToString ();
				PlayerRManager.player.setPid (d ["id"].ToString ());
				PlayerRManager.player.setName (d ["name"].ToString ());
				// himg must be an integer string and data must parse as a bool; if either fails,
				// the catch sets ret to -1 even though rc was 0 and session may already be stored.
				PlayerRManager.player.setHead (int.Parse (d ["himg"].ToString ()));
				PlayerRManager.player.data = bool.Parse (d ["data"].ToString ());//save the permission
				PlayerRManager.player.setData (PlayerRManager.player.data);
				Debug.Log ("PlayerRManager.player.data:" + PlayerRManager.player.data);
				Debug.Log ("session:" + session);
			}
		} catch (Exception e) {
			ret = -1;
		}
	}
	
	/// <summary>
	/// 兑换商品
	/// </summary>
	/// <returns></returns>
	public IEnumerator exchangeGood (string code, long gid, GameObject go, string method)
	{
		
		bool invalidSession = false;
		if (!invalidSession) {
			Reset ();
			Hashtable data = new Hashtable ();
			data ["code"] = code;
			data ["gid"] = string.Empty + gid;
			string str_params = JsonMapper.ToJson (data);
			byte[] post_data = System.Text.Encoding.UTF8.GetBytes (str_params);
			WWW www_instance = new WWW ("http://game.example:8080/games3/api?func=exchangeGood_NS", post_data); 
			yield return www_instance;
	
			if (www_instance.error != null) {
				Debug.Log (www_instance.error);
				ShowMessage.msg.showMsg (www_instance.error);
			} else {
				//开始解析JSON
				exchangeGoodRet (www_instance.text); //返回
			}
			// Sent after an error or after parsing alike; ret tells them apart.
			go.SendMessage (method);
		}
	}

	private void exchangeGoodRet (String postRet)
	{
		
		try {
			rmd = getRMD (postRet);
			Debug.Log (rmd.rc);
			Debug.Log (rmd.msg);
			Debug.Log (rmd.data);
			ret = rmd.rc;
			if (rmd.rc == 0) {
				JsonData d = rmd.data;
				good_id = d ["good_id"].ToString ();
				Debug.Log ("good_id:" + good_id);
			}
		} catch (Exception e) {
			ret = -1;
		}
	}
	
	/// <summary>
	/// Also overwrites the static rmd. A missing key or a non-numeric rc leaves rc at -1, and any
	/// fields set before the failure are kept.
	/// </summary>
	private RMD getRMD (String postRet)
	{
		rmd = new RMD ();
		try {
			JsonData json = JsonMapper.ToObject (postRet);
			rmd.setRc (int.Parse (json ["rc"].ToString ()));
			rmd.setMsg (json ["msg"].ToString ());
			rmd.setData (json ["data"]);
		} catch (Exception e) {
			rmd.setRc (-1);
		}
		return rmd;
	}
	
}
