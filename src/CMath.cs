/// <summary>
/// Closed-range overlap test where touching ends count, e.g. 0–5 and 5–9 overlap.
/// </summary>
public class CMath
{
	public static bool IsInside(float begin,float end,float from,float to)
	{
		return begin <= to && from <= end;
	}
}
