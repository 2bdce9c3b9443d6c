/// <summary>
/// Level data: treasure boxes, each with an ID, a position and a probability.
/// </summary>
public class GameLevel
{
	public TreasureBox[] m_TreasureBox;

	public class TreasureBox
	{
		public int		m_ID;
		public float	m_Position;
		public int		m_Probability;
	}
}
