/*
 * Rolls once per level which treasure boxes appear, then spawns each chosen box through the
 * monster system once the camera's look-ahead point passes it. Init must run before Reset or
 * Update, which read the stored level and monster system.
 */
using UnityEngine;
using System.Collections.Generic;

public class CTBoxSystem {

	//class vars
	private CMonsterSystem	m_MobSys;
	private GameLevel		m_Level;
	private List<CTBoxInfo>	m_Data = new List<CTBoxInfo>();
	private System.Random	m_RandomNumber = new System.Random();
	private bool			m_bEnabled = true;

	public CTBoxSystem()
	{
	}
	public bool Enabled{
		set{ 
			m_bEnabled = value;
		}
		get{
			return m_bEnabled;
		}
	}
	public void Init(GameLevel level,CMonsterSystem mobsys)
	{
		m_MobSys = mobsys;
		m_Level  = level;
		int rand;
		for(int i=0;i<m_Level.m_TreasureBox.Length;i++)
		{
			// Next(1,101) yields 1 to 100, so a box with probability 30 is kept on rolls 1 to 30,
			// about 30 percent.
			rand = m_RandomNumber.Next(1,101);
			if(rand <= m_Level.m_TreasureBox[i].m_Probability)
			{
				CTBoxInfo info = new CTBoxInfo();
				info.pos  = m_Level.m_TreasureBox[i].m_Position;
				info.type = m_Level.m_TreasureBox[i].m_ID;
				m_Data.Add(info);
			}
		}
	}

	public void Reset()
	{
		m_Data.Clear();
		int rand;
		for(int i=0;i<m_Level.m_TreasureBox.Length;i++)
		{
			rand = m_RandomNumber.Next(1,101);
			if(rand <= m_Level.m_TreasureBox[i].m_Probability)
			{
				CTBoxInfo info = new CTBoxInfo();
				info.pos  = m_Level.m_TreasureBox[i].m_Position;
				info.type = m_Level.m_TreasureBox[i].m_ID;
				m_Data.Add(info);
			}
		}

		if(m_bEnabled)
		{
			float pos = CGameStage.Inst.GameLevelCamera.tk2dCamera.ScaledResolution.x;
			pos += 100;
			TrySpawnUpdate(pos);
		}
	}

	public void Update()
	{
		if(!m_bEnabled)
			return;
		// The threshold is the camera parent's x plus two screen widths, so boxes spawn well ahead
		// of the view.
		float pos = CGameStage.Inst.GameLevelCamera.tk2dCamera.ScaledResolution.x + 
			CGameStage.Inst.GameLevelCamera.tk2dCamera.transform.parent.position.x;
			pos += CGameStage.Inst.GameLevelCamera.tk2dCamera.ScaledResolution.x;
		TrySpawnUpdate(pos);
	}

	private void TrySpawnUpdate(float pos)
	{
		int rand;
		bool firstLine;
		foreach(CTBoxInfo info in m_Data)
		{
			if(info.spawnalready)
				continue;
			if(info.pos > pos)
				continue;
			
			// Next(1,4) yields 1 to 3, so two times in three the box goes on the line opposite the
			// player and once in three on the player's line.
			rand = m_RandomNumber.Next(1,4);
			if(rand < 3)
				firstLine = !CGameStage.Inst.MainPlayer.AtFirstLine;
			else
				firstLine = CGameStage.Inst.MainPlayer.AtFirstLine;
			m_MobSys.Spawn(info.type,info.pos,firstLine,false);
			// The flag stops later updates from spawning this box again until Reset builds a new
			// list.
			info.spawnalready = true;
		}
	}

	public bool HaveBoxInside(float begin,float end)
	{
		float offset = 35.0f;
		foreach(CTBoxInfo info in m_Data)
		{
			// Each box counts as pos±35, so a box at 500 covers 465 to 535.
			if(CMath.IsInside(begin,end,info.pos-offset,info.pos+offset))
				return true;
		}
		return false;
	}
}
