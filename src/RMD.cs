/*
 * Holds an rc number, a msg string and LitJson data, each with its own setter.
 */
using LitJson;

namespace Translate
{
	public class RMD
	{
		public int rc;
		public string msg;
		public JsonData data;

		public void setRc (int rc) { this.rc = rc; }
		public void setMsg (string msg) { this.msg = msg; }
		public void setData (JsonData data) { this.data = data; }
	}
}
