/// <summary>
/// Player record with a setter for each login field. PlayerRManager holds one shared PlayerR
/// statically, and the coin labels read coins from it.
/// </summary>
public class PlayerR
{
	public string pid, name;
	public int head, blood, coins;
	public bool data;

	public void setPid (string pid) { this.pid = pid; }
	public void setName (string name) { this.name = name; }
	public void setHead (int head) { this.head = head; }
	public void setData (bool data) { this.data = data; }
	public void setCoins (int coins) { this.coins = coins; }
}

public class PlayerRManager
{
	public static PlayerR player = new PlayerR ();
}
