/// <summary>
/// Holds one treasure box's position, type and spawned-already flag.
/// </summary>
public class CTBoxInfo
{
	public float	pos;
	public int		type;
	public bool		spawnalready;
}
